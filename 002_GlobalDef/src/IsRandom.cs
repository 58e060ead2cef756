/*
 * Condition that succeeds at random: the roll is 0 to 99 and must exceed defaultValue, so 50 gives
 * 49 chances in 100.
 */
using UnityEngine;

[BehaviorDesigner.Runtime.Tasks.TaskDescription("移动状态")]
[BehaviorDesigner.Runtime.Tasks.TaskCategory("AI")]
public class IsRandom : BehaviorDesigner.Runtime.Tasks.Conditional
{	
	public int defaultValue = 50;

	public IsRandom() : base() { }

	public override BehaviorDesigner.Runtime.Tasks.TaskStatus OnUpdate()
	{
		int random = Random.Range(0, 100);
		if (random > defaultValue) {
			return BehaviorDesigner.Runtime.Tasks.TaskStatus.Success;
		}
		return BehaviorDesigner.Runtime.Tasks.TaskStatus.Failure;
	}
}
