/*
 * Condition that tracks the level's way points for this character and fails once the last one is
 * reached, succeeding otherwise. Each update scans forward from the current index for a point
 * within minDis and advances past it. It then writes the next point's position into the
 * character's wayPointPos, which movement tasks head for.
 */
using UnityEngine;
using System.Collections.Generic;
using BehaviorDesigner.Runtime.Tasks;

[BehaviorDesigner.Runtime.Tasks.TaskDescription("检测路点状态，到达终点则返回Failure，否则返回Success")]
[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
class CheckWayPoint : BehaviorDesigner.Runtime.Tasks.Conditional
{
	//路点
	private List<LevelWayPoint> m_roadPoints;
	/// <summary>
	/// Starts true so the first check publishes the first way point's position.
	/// </summary>
	private bool m_bDirChanged = true;
	private int m_iCurRoadPointIndex;
	private int m_iRoadPointCount;
	private float minDis = 0.05f;
	
	public Character m_char;
	protected Transform m_transform;

	public CheckWayPoint() : base() { }

	public override void OnAwake()
	{
		
	}
	public override void OnStart()
	{
		if (m_char == null) {
			m_char = GetComponent<Character>();
		}
		if (m_transform == null) {
			m_transform = transform;
		}
	}
	public override void OnEnd()
	{
		
	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (m_char != null) {
			if (m_roadPoints == null) { 
				m_roadPoints = LevelFlowCtrl.instance.curConfig.wayCtrl.wayPoints; 
			}
			bool isEnd = checkRoadPointsEnd();
			if (isEnd)
				return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
	}

	private bool checkRoadPointsEnd() {
		bool tmpEnd = false;
		if (m_roadPoints != null) {
			m_iRoadPointCount = m_roadPoints.Count;
			for(int i = m_iCurRoadPointIndex; i < m_iRoadPointCount; i++){
				float tmpDis = Vector3.Distance(m_char.GetCurPos(), m_roadPoints[i].transform.position);
				if (tmpDis < minDis) {                                //检查敌人是否触发路点
					m_roadPoints[i].Init();
					m_bDirChanged = true;
					m_iCurRoadPointIndex++;
					break;
				}
			}
			//判断是否为最后一个路点
			if (m_iCurRoadPointIndex >= m_iRoadPointCount) {   //到达终点
				m_bDirChanged = false;
				tmpEnd = true;
			}
			else if (m_bDirChanged) {                          //设置朝向下一个路点
				m_bDirChanged = false;
				m_char.wayPointPos = m_roadPoints[m_iCurRoadPointIndex].transform.position;
			}
		}

		return tmpEnd;
	}

}
