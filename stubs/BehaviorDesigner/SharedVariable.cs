// Stand-in for Behavior Designer's shared variables: a named value that tasks of one tree share.
using UnityEngine;

namespace BehaviorDesigner.Runtime
{
	public abstract class SharedVariable { }

	public abstract class SharedVariable<T> : SharedVariable
	{
		public T Value { get; set; }
	}

	public class SharedFloat : SharedVariable<float> { }

	public class SharedVector3 : SharedVariable<Vector3> { }
}
