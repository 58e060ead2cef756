// Stand-in for Unity's MonoBehaviour, coroutines and yield instructions; the host runs them.
using System.Collections;
using System.Reflection;
using StandIn;

namespace UnityEngine
{
	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float m_seconds;
		public WaitForSeconds(float seconds) { m_seconds = seconds; }
	}

	public sealed class WaitForEndOfFrame : YieldInstruction { }

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour m_owner;
		internal IEnumerator m_routine;
		internal string m_method;
		internal bool m_done;
		internal object m_wait;
		internal int m_waitFrame;
		internal double m_waitUntil;
		internal Coroutine m_waiter;
		internal Coroutine() { }
	}

	public class AsyncOperation : YieldInstruction
	{
		internal float m_progress;
		public bool isDone { get; internal set; }
		public float progress { get { return isDone ? 1f : m_progress; } }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool m_awoken, m_started, m_onEnabled;

		public Coroutine StartCoroutine(IEnumerator routine) { return Host.StartRoutine(this, routine, null); }
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = Host.FindMethod(GetType(), methodName, value != null ? 1 : 0) ?? Host.FindMethod(GetType(), methodName, value != null ? 0 : 1);
			if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			object[] args = m.GetParameters().Length == 1 ? new object[] { value } : null;
			return Host.StartRoutine(this, (IEnumerator)m.Invoke(this, args), methodName);
		}
		public void StopCoroutine(string methodName) { Host.StopRoutines(this, r => r.m_method == methodName); }
		public void StopCoroutine(IEnumerator routine) { Host.StopRoutines(this, r => r.m_routine == routine); }
		public void StopCoroutine(Coroutine routine) { Host.StopRoutines(this, r => r == routine); }
		public void StopAllCoroutines() { Host.StopRoutines(this, r => true); }

		public void Invoke(string methodName, float time) { Host.AddInvoke(this, methodName, time, -1f); }
		/// <summary>
		/// A repeat rate of zero or less is passed on as 0 instead of being rejected, whereas Unity
		/// throws an exception for a repeat rate that small.
		/// </summary>
		public void InvokeRepeating(string methodName, float time, float repeatRate) { Host.AddInvoke(this, methodName, time, repeatRate <= 0f ? 0f : repeatRate); }
		public void CancelInvoke() { Host.CancelInvokes(this, null); }
		public void CancelInvoke(string methodName) { Host.CancelInvokes(this, methodName); }
		public bool IsInvoking() { return Host.IsInvoking(this, null); }
		public bool IsInvoking(string methodName) { return Host.IsInvoking(this, methodName); }

		public static void print(object message) { Debug.Log(message); }
	}
}
