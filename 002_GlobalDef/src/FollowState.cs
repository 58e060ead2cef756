/*
 * Action task that sends the character after a follow target when it is at least followRadius
 * away; the target is found by tag or taken as the local player. OnStart picks a random point near
 * the target and enters the follow action state with it under the key "follow_pos". The state's
 * exit delegate sets bExitCurState, which turns OnUpdate from Running to Success.
 */
using UnityEngine;
using System.Collections.Generic;

[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
[BehaviorDesigner.Runtime.Tasks.TaskDescription("副将跟随玩家状态")]
class FollowState : BaseState
{
	public string followTargetTag = "Player";
	public float followRadius = 0.5f;
	private Character m_follow;

	public FollowState() : base() { }
	public FollowState(string name) : base(name) { }

	public override void OnAwake()
	{
	}

	public override void OnStart()
	{
		if (!initData()) {
			return;
		}
		GetFollowCha();
		// With no follow target found the distance is 0, so the task ends at once.
		float tmpDis = GetFollowDis();
		if (tmpDis < followRadius) {
			bExitCurState = true;
			return;
		}
		Dictionary<string, object> param = new Dictionary<string, object>();
		Vector3 pos = GetRandomTargetPos();
		param.Add("follow_pos", pos);

		//设置Delegate
		m_char.SetActionStatDelegates(enStat.STAT_ACTION_FOLLOW, "exit", ExitDelegate);
		// 设置角色当前的state
		bExitCurState = !m_char.SetCurActionState(enStat.STAT_ACTION_FOLLOW, param);
		if (bExitCurState) {
			return;
		}
	}

	private void GetFollowCha() {
		// The target is looked up once and cached for later runs.
		if (m_follow == null) {
			if (followTargetTag == "Player") {
				m_follow = ObjectManager.myPlayer;
			}
			else {
				GameObject tmpObj1 = GameObject.FindGameObjectWithTag(followTargetTag);
				if (tmpObj1) {
					m_follow = tmpObj1.GetComponent<Character>();
				}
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
	
	//只在followRadius范围内设置底点
	private Vector3 GetRandomTargetPos() {
		Vector3 pos = Vector3.zero;
		Vector3 followPos = m_follow.GetCurPos();
		// With followRadius 0.5 the chosen point lies between 0.05 and 0.25 units from the target.
		float dis = followRadius * Random.Range(0.1f, 0.5f);
		float dir = Random.Range(0, 360);
		pos.Set(1, 0, Mathf.Tan(dir));
		pos = pos.normalized * dis;
		pos += followPos;	//单位要跟随某个单位移动，那么起始点就是这个单位的位置
		
		return pos;
	}

	public override void OnEnd()
	{
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (bExitCurState) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
	}

	public bool ExitDelegate() {
		bExitCurState = true;
		return true;
	}
}
