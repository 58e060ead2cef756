/*
 * Action task that walks the character toward its exitTransform until that transform is gone or
 * the move action state is left. OnStart installs update and exit delegates on the move state and
 * switches into it. The character then calls UpdateDelegate to steer. ExitDelegate, or a missing
 * exit, sets bExitCurState, after which OnUpdate reports retTaskStatus. OnEnd removes both
 * delegates.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskDescription("从无尽之塔的出口出去")]
[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
class CheckExitState : BaseState
{
	public CheckExitState() : base() { }
	public CheckExitState(string name) : base(name) { }

	public override void OnAwake()
	{
	}

	public override void OnStart()
	{
		if (!initData()) {
			return;
		}
		if (m_char.exitTransform == null) {
			bExitCurState = true;
			return;
		}

		//设置Delegate
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
		// 设置角色当前的state
		bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE, null);
		if (bExitCurState) {
			return;
		}

		PlayAnimation("run");
		retTaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
	}

	public override void OnEnd()
	{
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", null);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", null);

	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (bExitCurState) {
			return retTaskStatus;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
	}

	public bool UpdateDelegate() {
		if (m_char.exitTransform == null) {
			bExitCurState = true;
			return true;
		}
		Vector3 tmpDir = m_char.exitTransform.position - m_transform.position;
		// Height is dropped so the character steers only on the ground plane.
		tmpDir.y = 0;
		tmpDir = Vector3.Normalize(tmpDir);
		float tmpMoveSpd = m_char.GetMoveSpeed();
		m_char.Move(tmpDir, tmpMoveSpd);

		return true;
	}

	public bool ExitDelegate() {
		bExitCurState = true;
		return true;
	}

}
