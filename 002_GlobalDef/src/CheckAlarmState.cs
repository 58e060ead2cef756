/*
 * Behavior-tree condition that succeeds when the character's alarm area needs no check or when its
 * target stands inside the alarm radius. OnStart decides the result once and OnUpdate only reports
 * it. Reaching the radius sets the character's m_bTriggerAlarm, so later runs skip the distance
 * test and succeed while that flag stays set.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
[BehaviorDesigner.Runtime.Tasks.TaskDescription("预警区域检测")]
class CheckAlarmState : BaseState
{
	public string targetTag = "Player";
	private Character m_target;
	private bool m_bInAlarmArea;

	public CheckAlarmState() : base() { }
	public CheckAlarmState(string name) : base(name) { }

	public override void OnStart()
	{
		initData();
		if (bExitCurState)
			return;

		m_bInAlarmArea = false;
		m_target = m_char.target;
		if (m_target != null && m_target.CanBeAtk() == false) {
			m_target = null;
			m_char.ChangeTarget(null, true);
		}
		// No alarm, or one already triggered, counts as being inside the area.
		if (m_char.m_bHasAlarm && m_char.m_bTriggerAlarm == false) {
			GetTarget();
			Check();
		}
		else {
			m_bInAlarmArea = true;
		}
	}

	private void GetTarget() {
		if (m_target == null) {
			if (targetTag == "Player") {
				m_target = ObjectManager.myPlayer;
			}
			else {
				GameObject tmpObj1 = GameObject.FindGameObjectWithTag(targetTag);
				if (tmpObj1) {
					m_target = tmpObj1.GetComponent<Character>();
				}
			}
		}
	}

	private void Check() {
		if (m_target) {
			float tmpDis = Vector3.Distance(m_target.GetCurPos(), m_char.GetCurPos());
			// The test is strict: with m_alarmRadius 5, a distance of 4.9 passes and exactly 5
			// fails.
			m_bInAlarmArea = tmpDis < m_char.m_alarmRadius;
			if (m_bInAlarmArea) {
				m_char.m_bTriggerAlarm = true;
			}
		}
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (m_bInAlarmArea) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
	}
}
