/*
 * Action task that moves the character straight toward its followTarget, or the local player when
 * none is set, whenever it is at least followRadius away. OnStart hooks update and exit delegates
 * into the move action state. Each update step moves toward the target and switches to idle once
 * inside nearestRadius. Otherwise it counts time, and after waitTime the character is placed at
 * the target with a spawn effect. ExitDelegate ends the task with Success, and OnEnd unhooks the
 * delegates.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
[BehaviorDesigner.Runtime.Tasks.TaskDescription("副将跟随玩家状态")]
class FollowState2 : BaseState
{
	public float followRadius = 1.0f;
	public float nearestRadius = 0.5f;
	private Character m_follow;

	public FollowState2() : base() { }
	public FollowState2(string name) : base(name) { }

	public override void OnAwake()
	{
	}

	public override void OnStart()
	{
		if (!initData()) {
			return;
		}
		if (m_char.IsDead()) {
			bExitCurState = true;
			return;
		}
		GetFollowCha();
		float tmpDis = GetFollowDis();
		// Example: with followRadius 1.0 and nearestRadius 0.5, a gap of 0.8 needs no move, while
		// a gap of 3 moves the character until it is under 0.5.
		if (tmpDis < followRadius) {
			bExitCurState = true;
			return;
		}

		// The five-second timer restarts on every start of the task.
		tempTime = 0.0f;
		waitTime = 5.0f;
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
		bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE, null);
		if (bExitCurState) {
			return;
		}
		PlayAnimation("run");
	}

	private void GetFollowCha() {
		if (m_follow == null) {
			if (m_char.followTarget == null) {
				m_follow = ObjectManager.myPlayer;
			}
			else {
				m_follow = m_char.followTarget;
			}
		}
	}

	private float GetFollowDis() {
		float tmpDis = 0;
		if (m_follow != null) {
			tmpDis = Vector3.Distance(m_char.GetCurPos(), m_follow.GetCurPos());
		}
		return tmpDis;
	}

	public override void OnEnd()
	{
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", null);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", null);
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (bExitCurState) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
	}

	public bool UpdateDelegate() {
		float speed = m_char.GetMoveSpeed();
		Vector3 dir = Vector3.Normalize(m_follow.GetCurPos() - m_char.GetCurPos());
		m_char.Move(dir, speed);

		float tmpDis = GetFollowDis();
		if (tmpDis < nearestRadius) {
			m_char.SetCurActionState(enStat.STAT_ACTION_IDLE, null);
		}
		else {
			UpdateTime();
		}

		return true;
	}

	public bool ExitDelegate() {
		bExitCurState = true;
		return true;
	}

	//等待一定时间强行拉到玩家身边
	private void UpdateTime() {
		tempTime += Time.deltaTime;
		if (tempTime > waitTime) {
			Vector3 pos = m_follow.GetCurPos();
			m_char.SetCurPos(pos);
			Transform tmpTrans = PrefabManager.Instance().Spawn("ef_other_tongyongchuguai_01", pos, Quaternion.identity);
			m_char.SetCurActionState(enStat.STAT_ACTION_IDLE, null);
		}
	}
}
