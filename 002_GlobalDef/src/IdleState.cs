/*
 * Action task that holds the character in the idle action state for waitTime seconds, turning it
 * toward its target when the time runs out. OnStart hooks update and exit delegates into the idle
 * state and may take waitTime from the character's before-attack or after-attack idle time.
 * UpdateDelegate counts time and sets bExitCurState, which OnUpdate turns into Success. OnEnd
 * unhooks the delegates.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
[BehaviorDesigner.Runtime.Tasks.TaskDescription("空闲状态")]
class IdleState : BaseState
{
	/// <summary>
	/// When set, the idle runs only once; after the first timeout, later starts finish at once.
	/// </summary>
	public bool once = false;
	public bool isBeforeAtk = false;
	public bool isAfterAtk = false;

	private bool m_bCalled = false;

	public IdleState() : base() { }
	public IdleState(string name) : base(name) { }

	public override void OnAwake()
	{
	}

	public override void OnStart()
	{
		initData();
		if (bExitCurState) {
			return;
		}

		if (once == true && m_bCalled == true) {
			bExitCurState = true;
			return;
		}
		if (m_char.IsDead()) {
			bExitCurState = true;
			return;
		}

		//设置Delegate
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "update", UpdateDelegate);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "exit", ExitDelegate);
		// 设置角色当前的state
		bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_IDLE, null);
		if (bExitCurState) {
			return;
		}
		if (isBeforeAtk) {
			waitTime = m_char.GetIdleTimeBeforeAtk();
		}
		if (isAfterAtk) {
			waitTime = m_char.GetIdleTimeAfterAtk();
		}
	}

	public override void OnEnd()
	{
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "update", null);
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_IDLE, "exit", null);
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (bExitCurState) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
	}

	public bool UpdateDelegate() {
		setDir(1);
		tempTime += Time.deltaTime;
		if (tempTime > waitTime) {
			if(m_char.target != null){
				m_char.LookToTarget(m_char.targetTransform);
			}
			tempTime = 0.0f;
			m_bCalled = true;
			bExitCurState = true;
		}
		return true;
	}

	public bool ExitDelegate() {
		bExitCurState = true;
		return true;
	}
}
