// Stand-in host (not Unity API): the scene's live objects, the frame loop, scene loading, and records for tests.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

namespace StandIn
{
	// One call made on a Java plug-in class or object.
	public sealed class JavaCall
	{
		public readonly string ClassName, Method;
		public readonly object[] Args;
		public JavaCall(string className, string method, object[] args) { ClassName = className; Method = method; Args = args; }
		public override string ToString() { return ClassName + "." + Method + "(" + string.Join(", ", Args) + ")"; }
	}

	public static class Host
	{
		public static string PrefsFile = "PlayerPrefs.json";
		public static string ResourcesRoot = Path.Combine(AppContext.BaseDirectory, "Resources");
		// Consulted first by Resources.Load for GameObjects; what it builds is a prefab template, outside the scene (Views.cs by default).
		public static Func<string, GameObject> ViewLoader = Views.Load;
		// Only a test sets this: the payment plug-in then answers "paid".
		public static bool PayAnswersPaid;
		public static bool LogToConsole = true;
		public static Vector3 MousePosition;
		public static readonly List<string> LogLines = new List<string>();
		public static readonly List<Exception> Exceptions = new List<Exception>();
		public static readonly List<JavaCall> JavaCalls = new List<JavaCall>();
		public static readonly List<string> OpenedUrls = new List<string>();
		public static bool QuitRequested { get; internal set; }
		public static IList<GameObject> Objects { get { return s_objects.AsReadOnly(); } }

		internal static readonly List<GameObject> s_objects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
		internal static readonly Dictionary<string, Object> s_assets = new Dictionary<string, Object>();
		internal static bool s_buildingTemplate;
		static readonly List<Coroutine> s_routines = new List<Coroutine>();
		static readonly List<Invocation> s_invokes = new List<Invocation>();
		static readonly List<KeyValuePair<Object, double>> s_destroys = new List<KeyValuePair<Object, double>>();
		static readonly List<KeyValuePair<string, Action>> s_scenes = new List<KeyValuePair<string, Action>>();
		static readonly List<SceneLoad> s_loads = new List<SceneLoad>();
		static readonly List<Action> s_posted = new List<Action>();
		static readonly HashSet<KeyCode> s_pressed = new HashSet<KeyCode>();
		static readonly Dictionary<(Type, string, int), MethodInfo> s_methods = new Dictionary<(Type, string, int), MethodInfo>();

		sealed class Invocation { public MonoBehaviour Owner; public string Method; public double Due; public float Rate; public bool Dead; }
		sealed class SceneLoad { public string Name; public bool Additive; public AsyncOperation Op; }

		public static void RegisterScene(string name, Action builder)
		{
			int i = s_scenes.FindIndex(s => s.Key == name);
			if (i >= 0) s_scenes[i] = new KeyValuePair<string, Action>(name, builder);
			else s_scenes.Add(new KeyValuePair<string, Action>(name, builder));
		}

		// Loads at once: destroys the roots not kept by DontDestroyOnLoad (unless additive), then runs the builder.
		public static void LoadScene(string name, bool additive = false)
		{
			int index = s_scenes.FindIndex(s => s.Key == name);
			if (index < 0) { Debug.LogError("Level '" + name + "' couldn't be loaded because it has not been registered (StandIn.Host.RegisterScene)."); return; }
			if (!additive)
				foreach (GameObject go in s_objects.ToArray())
					if (go.m_transform.m_parent == null && !go.m_persistent) DestroyNow(go);
			Application.s_loadedLevel = index;
			Application.s_loadedLevelName = name;
			s_scenes[index].Value();
		}

		// Lets the host's press be seen for one frame by Input.GetKeyDown (and GetKeyUp the frame after).
		public static void PressKey(KeyCode key) { s_pressed.Add(key); }

		// Runs an action at the start of the next frame, on the frame loop (any thread may post).
		public static void Post(Action action) { lock (s_posted) s_posted.Add(action); }

		// One frame in Unity's order.
		public static void Step(float dt = 1f / 30f)
		{
			Time.Advance(dt);
			Input.BeginFrame(s_pressed);
			s_pressed.Clear();
			ProcessDestroys();
			RunLoads();
			Action[] posted;
			lock (s_posted) { posted = s_posted.ToArray(); s_posted.Clear(); }
			foreach (Action a in posted)
				try { a(); } catch (Exception e) { Debug.LogException(e); }
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (!mb.m_started && mb.m_onEnabled && !mb.m_destroyed) { mb.m_started = true; Call(mb, "Start"); }
			Message("Update");
			RunInvokes();
			RunRoutines(false);
			Message("LateUpdate");
			RunRoutines(true);
			ProcessDestroys();
			RunLoads();
			if (QuitRequested) PlayerPrefs.Save();
		}

		public static void Run(int frames, float dt = 1f / 30f)
		{
			for (int i = 0; i < frames && !QuitRequested; i++) Step(dt);
		}

		public static bool RunUntil(Func<bool> condition, int maxFrames, float dt = 1f / 30f)
		{
			for (int i = 0; ; i++)
			{
				if (condition()) return true;
				if (i >= maxFrames || QuitRequested) return false;
				Step(dt);
			}
		}

		// Destroys every object and forgets scenes, time, in-memory prefs, assets and records.
		// PrefsFile, ResourcesRoot, ViewLoader and LogToConsole are kept.
		public static void Reset()
		{
			foreach (GameObject go in s_objects.ToArray())
				if (go.m_transform.m_parent == null) DestroyNow(go);
			s_objects.Clear(); s_behaviours.Clear(); s_routines.Clear(); s_invokes.Clear(); s_destroys.Clear();
			s_scenes.Clear(); s_loads.Clear(); s_assets.Clear(); s_pressed.Clear();
			lock (s_posted) s_posted.Clear();
			Time.Reset(); Input.BeginFrame(s_pressed); Input.BeginFrame(s_pressed); Application.Reset(); Screen.Reset(); PlayerPrefs.Unload();
			QuitRequested = false; PayAnswersPaid = false; MousePosition = Vector3.zero;
			lock (LogLines) LogLines.Clear();
			lock (Exceptions) Exceptions.Clear();
			lock (JavaCalls) JavaCalls.Clear();
			OpenedUrls.Clear();
		}

		// ---- plumbing used by the UnityEngine stand-in ----

		internal static void Log(string line, string console)
		{
			lock (LogLines)
			{
				if (LogLines.Count >= 20000) LogLines.RemoveRange(0, 10000);
				LogLines.Add(line);
			}
			if (LogToConsole) Console.WriteLine(console ?? line);
		}

		internal static T BuildTemplate<T>(Func<T> build)
		{
			bool was = s_buildingTemplate;
			s_buildingTemplate = true;
			try { return build(); } finally { s_buildingTemplate = was; }
		}

		internal static void AddTree(GameObject go)
		{
			Register(go);
			Refresh(go);
		}
		static void Register(GameObject go)
		{
			go.m_inScene = true;
			s_objects.Add(go);
			foreach (Component c in go.m_comps)
				if (c is MonoBehaviour) s_behaviours.Add((MonoBehaviour)c);
			foreach (Transform t in go.m_transform.m_children) Register(t.m_go);
		}
		internal static void Attach(MonoBehaviour mb)
		{
			s_behaviours.Add(mb);
			Apply(mb);
		}

		// Brings a subtree's behaviours in line with its activation: Awake once, OnEnable/OnDisable.
		internal static void Refresh(GameObject go)
		{
			foreach (Component c in go.m_comps.ToArray())
				if (c is MonoBehaviour) Apply((MonoBehaviour)c);
			foreach (Transform t in go.m_transform.m_children.ToArray()) Refresh(t.m_go);
		}
		internal static void Apply(MonoBehaviour mb)
		{
			GameObject go = mb.m_go;
			if (mb.m_destroyed || go == null || !go.m_inScene || go.m_dying) return;
			if (!mb.m_awoken && go.activeInHierarchy)
			{
				mb.m_awoken = true;
				Call(mb, "Awake");
				if (mb.m_destroyed) return;
			}
			bool want = mb.m_awoken && mb.m_enabled && go.activeInHierarchy;
			if (want && !mb.m_onEnabled) { mb.m_onEnabled = true; Call(mb, "OnEnable"); }
			else if (!want && mb.m_onEnabled) { mb.m_onEnabled = false; Call(mb, "OnDisable"); }
			if (!go.activeInHierarchy) StopRoutines(mb, r => true);
		}

		internal static void QueueDestroy(Object obj, float t)
		{
			s_destroys.Add(new KeyValuePair<Object, double>(obj, t > 0f ? Time.s_time + t : double.MinValue));
		}
		static void ProcessDestroys()
		{
			for (int i = 0; i < s_destroys.Count; i++)
			{
				if (s_destroys[i].Value > Time.s_time) continue;
				Object o = s_destroys[i].Key;
				s_destroys.RemoveAt(i--);
				DestroyNow(o);
			}
		}
		internal static void DestroyNow(Object obj)
		{
			if (obj == null) return;
			GameObject go = obj as GameObject;
			if (go != null)
			{
				if (go.m_dying) return;
				DestroyTree(go);
				Transform p = go.m_transform.m_parent;
				if (p != null) { p.m_children.Remove(go.m_transform); go.m_transform.m_parent = null; }
				s_objects.RemoveAll(g => g.m_destroyed);
				s_behaviours.RemoveAll(b => b.m_destroyed);
			}
			else if (obj is Transform)
				Debug.LogError("Destroying the Transform component is not permitted. Destroy the GameObject instead.");
			else if (obj is Component)
			{
				Component c = (Component)obj;
				DestroyComponent(c);
				c.m_go.m_comps.Remove(c);
				s_behaviours.RemoveAll(b => b.m_destroyed);
			}
			else obj.m_destroyed = true;
		}
		static void DestroyTree(GameObject go)
		{
			if (go.m_dying) return;
			go.m_dying = true;
			foreach (Component c in go.m_comps.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb != null && mb.m_onEnabled) { mb.m_onEnabled = false; Call(mb, "OnDisable"); }
			}
			foreach (Component c in go.m_comps.ToArray()) DestroyComponent(c);
			foreach (Transform t in go.m_transform.m_children.ToArray()) DestroyTree(t.m_go);
			go.m_destroyed = true;
			go.m_inScene = false;
		}
		static void DestroyComponent(Component c)
		{
			if (c.m_destroyed) return;
			MonoBehaviour mb = c as MonoBehaviour;
			if (mb != null)
			{
				if (mb.m_onEnabled) { mb.m_onEnabled = false; Call(mb, "OnDisable"); }
				if (mb.m_awoken) Call(mb, "OnDestroy");
				StopRoutines(mb, r => true);
				CancelInvokes(mb, null);
			}
			c.m_destroyed = true;
		}

		static void RunLoads()
		{
			for (int i = 0; i < s_loads.Count; i++)
			{
				SceneLoad l = s_loads[i];
				if (l.Op != null)
				{
					l.Op.m_progress = 0.9f;
					if (!l.Op.allowSceneActivation) continue;
				}
				s_loads.RemoveAt(i--);
				LoadScene(l.Name, l.Additive);
				if (l.Op != null) l.Op.isDone = true;
			}
		}
		internal static void RequestLoad(string name, bool additive, AsyncOperation op)
		{
			s_loads.Add(new SceneLoad { Name = name, Additive = additive, Op = op });
		}
		internal static string SceneName(int index) { return index >= 0 && index < s_scenes.Count ? s_scenes[index].Key : null; }

		// ---- messages ----

		// A method of that name and parameter count declared on the behaviour's type or its bases, any visibility.
		internal static MethodInfo FindMethod(Type type, string name, int argc)
		{
			var key = (type, name, argc);
			MethodInfo found;
			if (s_methods.TryGetValue(key, out found)) return found;
			for (Type t = type; found == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length == argc && !m.IsGenericMethodDefinition) { found = m; break; }
			s_methods[key] = found;
			return found;
		}
		internal static object Call(MonoBehaviour mb, string name)
		{
			MethodInfo m = FindMethod(mb.GetType(), name, 0);
			return m == null ? null : Invoke(mb, m, null);
		}
		static object Invoke(MonoBehaviour mb, MethodInfo m, object[] args)
		{
			try
			{
				object r = m.Invoke(mb, args);
				// Any message that returns IEnumerator starts a coroutine here, Update and
				// LateUpdate included; Unity rejects those two as coroutines with a script error.
				if (r is IEnumerator) StartRoutine(mb, (IEnumerator)r, m.Name);
				return r;
			}
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
			catch (Exception e) { Debug.LogException(e); }
			return null;
		}
		static void Message(string name)
		{
			foreach (MonoBehaviour mb in s_behaviours.ToArray())
				if (mb.m_started && mb.m_onEnabled && !mb.m_destroyed) Call(mb, name);
		}

		internal static void Send(GameObject go, string name, object value, bool hasArg, SendMessageOptions options, bool broadcast)
		{
			if (!SendTo(go, name, value, hasArg, broadcast) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + name + " has no receiver!");
		}
		static bool SendTo(GameObject go, string name, object value, bool hasArg, bool broadcast)
		{
			if (go.m_destroyed || !go.activeInHierarchy) return false;
			bool found = false;
			foreach (Component c in go.m_comps.ToArray())
			{
				MonoBehaviour mb = c as MonoBehaviour;
				if (mb == null || mb.m_destroyed) continue;
				Type t = mb.GetType();
				MethodInfo m = hasArg ? FindMethod(t, name, 1) ?? FindMethod(t, name, 0) : FindMethod(t, name, 0) ?? FindMethod(t, name, 1);
				if (m == null) continue;
				found = true;
				Invoke(mb, m, m.GetParameters().Length == 1 ? new object[] { value } : null);
			}
			if (broadcast)
				foreach (Transform ch in go.m_transform.m_children.ToArray()) found |= SendTo(ch.m_go, name, value, hasArg, true);
			return found;
		}

		// ---- coroutines and invokes ----

		internal static Coroutine StartRoutine(MonoBehaviour mb, IEnumerator routine, string method)
		{
			if (routine == null) { Debug.LogError("Coroutine couldn't be started: the routine is null."); return null; }
			if (mb.m_destroyed || !mb.m_go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			Coroutine co = new Coroutine { m_owner = mb, m_routine = routine, m_method = method };
			s_routines.Add(co);
			Advance(co);
			return co;
		}
		static void Advance(Coroutine co)
		{
			if (co.m_done) return;
			bool more;
			try { more = co.m_routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (co.m_done) return;
			if (!more) { Finish(co); return; }
			object y = co.m_routine.Current;
			co.m_waitFrame = Time.frameCount;
			if (y is IEnumerator) y = StartRoutine(co.m_owner, (IEnumerator)y, null);
			if (y is Coroutine)
			{
				Coroutine c = (Coroutine)y;
				if (c.m_done) y = null; else c.m_waiter = co;
			}
			else if (y is WaitForSeconds) co.m_waitUntil = Time.s_time + ((WaitForSeconds)y).m_seconds;
			co.m_wait = y;
		}
		static void Finish(Coroutine co)
		{
			co.m_done = true;
			s_routines.Remove(co);
			Coroutine w = co.m_waiter;
			if (w != null && !w.m_done && w.m_wait == co) Advance(w);
		}
		static void RunRoutines(bool endOfFrame)
		{
			foreach (Coroutine co in s_routines.ToArray())
			{
				if (co.m_done) continue;
				MonoBehaviour mb = co.m_owner;
				if (mb.m_destroyed || !mb.m_go.activeInHierarchy) { co.m_done = true; s_routines.Remove(co); continue; }
				object w = co.m_wait;
				bool ready;
				if (w is WaitForEndOfFrame) ready = endOfFrame;
				else if (endOfFrame) ready = false;
				else if (w is WaitForSeconds) ready = co.m_waitFrame < Time.frameCount && Time.s_time >= co.m_waitUntil;
				else if (w is Coroutine) ready = ((Coroutine)w).m_done;
				else if (w is AsyncOperation) ready = ((AsyncOperation)w).isDone;
				else ready = co.m_waitFrame < Time.frameCount;
				if (ready) Advance(co);
			}
		}
		internal static void StopRoutines(MonoBehaviour mb, Predicate<Coroutine> match)
		{
			for (int i = s_routines.Count - 1; i >= 0; i--)
			{
				Coroutine co = s_routines[i];
				if (ReferenceEquals(co.m_owner, mb) && match(co)) { co.m_done = true; s_routines.RemoveAt(i); }
			}
		}

		internal static void AddInvoke(MonoBehaviour mb, string method, float time, float rate)
		{
			s_invokes.Add(new Invocation { Owner = mb, Method = method, Due = Time.s_time + time, Rate = rate });
		}
		internal static void CancelInvokes(MonoBehaviour mb, string method)
		{
			s_invokes.RemoveAll(iv => ReferenceEquals(iv.Owner, mb) && (method == null || iv.Method == method) && (iv.Dead = true));
		}
		internal static bool IsInvoking(MonoBehaviour mb, string method)
		{
			return s_invokes.Exists(iv => ReferenceEquals(iv.Owner, mb) && (method == null || iv.Method == method));
		}
		static void RunInvokes()
		{
			foreach (Invocation iv in s_invokes.ToArray())
			{
				if (iv.Dead) continue;
				MonoBehaviour mb = iv.Owner;
				if (mb.m_destroyed) { iv.Dead = true; s_invokes.Remove(iv); continue; }
				if (Time.s_time < iv.Due) continue;
				if (iv.Rate < 0f) { iv.Dead = true; s_invokes.Remove(iv); }
				else iv.Due = iv.Rate > 0f ? iv.Due + iv.Rate : Time.s_time;
				MethodInfo m = FindMethod(mb.GetType(), iv.Method, 0);
				if (m == null) Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + iv.Method + " couldn't be called.");
				else Invoke(mb, m, null);
			}
		}

		// ---- Java plug-ins ----

		internal static void RecordJava(string className, string method, object[] args)
		{
			lock (JavaCalls) JavaCalls.Add(new JavaCall(className, method, args));
			if (className == "com.chukong.pay.outinterface.PayOutInterface" && method == "Pay")
			{
				// The Java side answers later, through UnitySendMessage to the object holding AndroidScript.
				string request = args.Length > 0 ? args[0] as string : null;
				bool paid = PayAnswersPaid;
				Post(() => AnswerPay(request, paid));
			}
		}
		static void AnswerPay(string request, bool paid)
		{
			string message = paid ? "PayCallBack" : "PayCallBackFail";
			string arg = request ?? "";
			if (paid)
			{
				Match m = Regex.Match(arg, "payId['\"]?\\s*:\\s*['\"]?([^,'\"}]*)", RegexOptions.IgnoreCase);
				arg = "{\"payid\":\"" + (m.Success ? m.Groups[1].Value.Trim() : "") + "\"}";
			}
			foreach (GameObject go in s_objects.ToArray())
				if (go.m_comps.Exists(c => c.GetType().Name == "AndroidScript" && !c.m_destroyed))
					go.SendMessage(message, arg, SendMessageOptions.DontRequireReceiver);
		}
	}
}
