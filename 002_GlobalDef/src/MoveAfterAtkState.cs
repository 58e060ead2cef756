/*
 * Action task that slides the character a set distance after an attack, taken from
 * GetMovDisAfterAtk, then switches it to idle. OnStart enters the move action state with update
 * and exit delegates and starts the walk animation. A negative distance moves backward and plays
 * the animation reversed. ExitDelegate sets bExitCurState for Success, and OnEnd restores the
 * animation speed.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
[BehaviorDesigner.Runtime.Tasks.TaskDescription("攻击之后移动一段距离")]
class MoveAfterAtkState : BaseState
{
	//移动距离
	private float movdis = 0.0f;
	//已经移动距离
	private float tmpMovDis = 0.0f;
	private int reverse = 1;
	//移动方向
	private Vector3 m_dir;
	private Vector3 m_target;
	//移动速度
	private float movespd;
	//动画速度
	private float animSpd;

	public MoveAfterAtkState() : base() { }
	public MoveAfterAtkState(string name) : base(name) { }

	public override void OnStart()
	{
		initData();
		if (bExitCurState)
			return;
		//设置Delegate
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
		// 设置角色当前的state
		bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE, null);
		if (bExitCurState) {
			return;
		}
		tmpMovDis = 0;
		reverse = 1;
		movdis = m_char.GetMovDisAfterAtk();
		// Example: -2 becomes a distance of 2 with reverse -1, so steps go against the facing
		// direction and the animation speed is negated.
		if (movdis < 0) {
			movdis = -movdis;
			reverse = -1;
		}
		m_dir = m_char.GetCurDir();
		PlayAnimation("walk");
		animSpd = m_char.GetAnimSpeed(m_animName);
		m_char.SetAnimationSpeed(m_animName, animSpd * reverse);
	}

	public override void OnEnd()
	{
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", null);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", null);
		m_char.SetAnimationSpeed(m_animName, animSpd);
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (bExitCurState) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
	}

	public bool UpdateDelegate()
	{
		float speed = m_char.GetWalkSpeed();
		float movDis = Time.deltaTime * speed;
		tmpMovDis += movDis;
		// Movement stops as soon as the total would pass the limit, so the step that crosses it is
		// not taken.
		if (tmpMovDis > movdis) {
			// 设置角色当前的state
			m_char.SetCurActionState(enStat.STAT_ACTION_IDLE, null);
			return true;
		}
		m_char.AddCurPos(m_char.GetCurDir() * movDis * reverse);
		return true;
	}

	public bool ExitDelegate() {
		bExitCurState = true;
		return true;
	}
}
