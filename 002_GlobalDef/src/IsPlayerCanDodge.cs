/*
 * Condition on an AI character that succeeds when it should dodge its Player target. It fails
 * unless the character is alive, is not already dodging, and targets a Player who targets it back.
 * That player must also be attacking, or in an action ranked between STAT_ROLL_DRIECT_UP and
 * STAT_ACTION_DODGE, and must pass CheckSp; a random roll then decides.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskDescription("玩家是否需要闪避")]
public class IsPlayerCanDodge : BehaviorDesigner.Runtime.Tasks.Conditional
{
	public int dodge_chance = 25;
	public int roll_chance = 25;
	public int total_chance = 100;
	private Character m_basePlayer;

	public IsPlayerCanDodge() : base() { }

	public override void OnAwake()
	{
		
	}
	public override void OnStart()
	{
		// The character is read on each start; if it is missing the task fails.
		Character tmpPlayer = (Character)gameObject.GetComponent<Character>();
		if (tmpPlayer) {
			m_basePlayer = tmpPlayer;
		}
	}
	public override void OnEnd()
	{
		
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (m_basePlayer == null) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}
	
		// 如果Player在翻滚状态，返回错误
		if (m_basePlayer.GetCurActionState() == enStat.STAT_ACTION_DODGE) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}

		//如果玩家死亡
		if (m_basePlayer.IsDead()) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}

		//如果目标丢失，重新选择目标
		if (m_basePlayer.target == null) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}
		Player tmpTarget = m_basePlayer.target as Player;
		if (tmpTarget == null) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}
		enStat action = tmpTarget.GetCurActionState();
		if (tmpTarget.target != m_basePlayer) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}
		if((action == enStat.STAT_ACTION_ATK || (action > enStat.STAT_ROLL_DRIECT_UP && action < enStat.STAT_ACTION_DODGE))){	//玩家攻击或者翻滚则需要闪避
			bool hasSp = tmpTarget.CheckSp();
			if (hasSp == false) {
				return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
			}
			// The roll yields 1 to 99, so with dodge_chance 25 the values 1 to 24 succeed, 24
			// chances in 99.
			int dodgeRandom = Random.Range(1, 100);
			if (dodgeRandom < dodge_chance) {
				return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
			}
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
	}
}
