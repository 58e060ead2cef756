/*
 * Action task that turns the character toward its target on the ground plane and succeeds once it
 * faces it. It stays Running until then, or while there is no target.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskDescription("移动状态")]
[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
class LookatTargetState : BaseState
{
	private float minAngle = 0.3f;

	public LookatTargetState() : base() { }
	public LookatTargetState(string name) : base(name) { }

	public override void OnAwake()
	{
	}

	public override void OnStart()
	{
		if (!initData()) {
			return;
		}
	}
	
	public override void OnEnd()
	{

	}

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		if (Rotate2Target()) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Running;
	}

	private bool Rotate2Target(){
		bool ret = false;
		if(m_char.target != null){
			Vector3 targetDir = m_char.targetTransform.position - m_char.myTransform.position;
			targetDir.y = 0;
			targetDir = Vector3.Normalize(targetDir);
			Quaternion targetQuat = Quaternion.LookRotation(targetDir);
			// Each frame closes a share of the gap, for example about a third at 60 frames per
			// second (deltaTime 1/60 times 20).
			m_char.SetCurRotation(Quaternion.Lerp(m_char.GetCurRotation(), targetQuat, Time.deltaTime * 20));
			//判定角度
			Vector3 forword = m_char.myTransform.forward;
			float tmpAngle = Vector3.Angle(forword, targetDir);
			// The angle is never negative, so this tests for under 0.3 degrees.
			if (tmpAngle > -minAngle && tmpAngle < minAngle) {
				ret = true;
			}
		}
		return ret;
	}
	
}
