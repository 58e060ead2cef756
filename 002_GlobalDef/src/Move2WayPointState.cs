/*
 * Action task that walks the character to its wayPointPos, the position other tasks publish for
 * the current way point. OnStart hooks update and exit delegates into the move action state,
 * entering that state only if the character is not already moving. UpdateDelegate turns and steps
 * toward the point and ends with Success within minDis; ExitDelegate ends with Failure. OnUpdate
 * reports retTaskStatus once bExitCurState is set.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
[BehaviorDesigner.Runtime.Tasks.TaskDescription("移动到指定路点坐标")]
class Move2WayPointState : BaseState
{
	/// <summary>
	/// When set, the task succeeds after a single movement step, so the tree can run it again each
	/// tick.
	/// </summary>
	public bool bUpdateByTick = false;		//是否需要循环操作
	private float minDis = 0.05f;
	
	public Move2WayPointState() : base() { }
	public Move2WayPointState(string name) : base(name) { }

	public override void OnStart()
	{
		if (!initData()) {
			return;
		}
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "update", UpdateDelegate);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_MOVE, "exit", ExitDelegate);
		if (m_char.GetCurActionState() != enStat.STAT_ACTION_MOVE) {
			// 设置角色当前的state
			bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_MOVE, null);
			if (bExitCurState) {
				return;
			}
		}
		PlayAnimation("walk");
		m_char.ProcessCurDelegate();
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
		Vector3 targetPos = m_char.wayPointPos;
		float dis = Vector3.Distance(m_char.GetCurPos(), targetPos);
		if (dis < minDis) {
			bExitCurState = true;
			retTaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
			return true;
		}
		float tmpMoveSpd = m_char.GetWalkSpeed();
		Vector3 tmpDir = targetPos - m_char.GetCurPos();
		tmpDir.y = 0;
		tmpDir = Vector3.Normalize(tmpDir);
		Quaternion tmpQuat = Quaternion.LookRotation(tmpDir);
		m_char.SetCurRotation(tmpQuat);
		m_char.Move(tmpDir, tmpMoveSpd);
		
		//到了路点
		dis = Vector3.Distance(m_char.GetCurPos(), targetPos);
		if (dis < minDis) {
			bExitCurState = true;
			retTaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		if (bUpdateByTick) {
			bExitCurState = true;
			retTaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return true;
	}

	public bool ExitDelegate() {
		retTaskStatus = BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		bExitCurState = true;
		return true;
	}
}
