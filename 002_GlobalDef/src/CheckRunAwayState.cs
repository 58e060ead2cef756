/*
 * Condition that succeeds when the current target is closer than a run-away distance. That
 * distance is the fixed defaultCheckDis when bUseDefault is set, or the character's GetRunAwayDis
 * otherwise. The test runs once in OnStart; without a target m_bCanRunAway stays false and the
 * task fails.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskDescription("检测逃跑距离")]
[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
class CheckRunAwayState : BaseState
{
	public bool bUseDefault = false;
	public float defaultCheckDis = 1.0f;
	private bool m_bCanRunAway;

	public CheckRunAwayState() : base() { }
	public CheckRunAwayState(string name) : base(name) { }

	public override void OnStart()
	{
		m_bCanRunAway = false;
		if (!initData()) {
			return;
		}
		if (!CheckHasTarget()) {
			bExitCurState = true;
			return;
		}

		Check();
	}

	private void Check() {
		if (m_char.target) {
			float tmpDis = Vector3.Distance(m_char.GetTargetPos(), m_char.GetCurPos());
			if (bUseDefault) {
				m_bCanRunAway = tmpDis < defaultCheckDis;
			}
			else {
				m_bCanRunAway = tmpDis < m_char.GetRunAwayDis();
			}
		}
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (m_bCanRunAway) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
	}
}
