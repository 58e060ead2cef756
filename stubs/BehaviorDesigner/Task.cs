// Stand-in for Behavior Designer's task classes: Task, Action, Conditional, TaskStatus and the task attributes.
using System;
using UnityEngine;

namespace BehaviorDesigner.Runtime.Tasks
{
	public enum TaskStatus
	{
		Inactive,
		Failure,
		Success,
		Running
	}

	public abstract class Task
	{
		// The object the task runs on; the host or a test sets it (the editor's tree would).
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject != null ? gameObject.transform : null; }
		}

		public T GetComponent<T>()
		{
			return gameObject != null ? gameObject.GetComponent<T>() : default(T);
		}

		public virtual void OnAwake() { }
		public virtual void OnStart() { }
		public virtual TaskStatus OnUpdate() { return TaskStatus.Success; }
		public virtual void OnEnd() { }
	}

	public abstract class Action : Task { }

	public abstract class Conditional : Task { }

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class TaskCategoryAttribute : Attribute
	{
		public readonly string category;

		public TaskCategoryAttribute(string category)
		{
			this.category = category;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = true)]
	public class TaskDescriptionAttribute : Attribute
	{
		public readonly string description;

		public TaskDescriptionAttribute(string description)
		{
			this.description = description;
		}
	}
}
