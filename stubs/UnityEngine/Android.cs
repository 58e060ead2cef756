// Stand-in for Unity's Java bridge: calls are recorded in StandIn.Host.JavaCalls; the payment plug-in answers like the Java side.
using System;
using StandIn;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		readonly string m_className;
		public AndroidJavaObject(string className, params object[] args) { m_className = className; }

		public void Call(string methodName, params object[] args) { Host.RecordJava(m_className, methodName, args); }
		public T Call<T>(string methodName, params object[] args) { Host.RecordJava(m_className, methodName, args); return Default<T>(methodName); }
		public void CallStatic(string methodName, params object[] args) { Host.RecordJava(m_className, methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { Host.RecordJava(m_className, methodName, args); return Default<T>(methodName); }
		public T GetStatic<T>(string fieldName) { Host.RecordJava(m_className, fieldName, new object[0]); return Default<T>(fieldName); }
		public void Dispose() { }

		// default(T); "" for strings; a recording object for Java objects.
		T Default<T>(string member)
		{
			if (typeof(T) == typeof(string)) return (T)(object)"";
			if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T))) return (T)(object)new AndroidJavaObject(m_className + "." + member);
			return default(T);
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}
}
