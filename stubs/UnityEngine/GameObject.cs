// Stand-in for Unity's GameObject: components, activation, lookup and messages.
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> m_comps = new List<Component>();
		internal readonly Transform m_transform;
		internal bool m_active = true, m_inScene, m_persistent, m_dying;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, true) { if (!Host.s_buildingTemplate) Host.AddTree(this); }
		public GameObject(string name, params Type[] components) : this(name)
		{
			foreach (Type t in components) AddComponent(t);
		}
		// Not in the scene: a prefab template, or a copy being built.
		internal GameObject(string name, bool detached)
		{
			m_name = name;
			m_transform = new Transform();
			m_transform.m_go = this;
			m_comps.Add(m_transform);
		}

		public Transform transform { get { return m_transform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any int is stored, while Unity rejects a layer outside 0 to 31 with an error.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// Any string is accepted, while Unity throws a UnityException when the tag is not defined
		/// in the Tag Manager.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy { get { return m_active && (m_transform.m_parent == null || m_transform.m_parent.m_go.activeInHierarchy); } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			if (m_active == value) return;
			m_active = value;
			if (m_inScene) Host.Refresh(this);
		}

		public Collider collider { get { return GetComponent<Collider>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleSystem particleSystem { get { return GetComponent<ParticleSystem>(); } }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return m_transform;
			foreach (RequireComponent rc in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type req in new[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
					if (req != null && FindComponent(req) == null) AddComponent(req);
			Component c = (Component)Activator.CreateInstance(type, true);
			c.m_go = this;
			m_comps.Add(c);
			if (m_inScene && c is MonoBehaviour) Host.Attach((MonoBehaviour)c);
			return c;
		}

		internal Component FindComponent(Type t)
		{
			for (int i = 0; i < m_comps.Count; i++)
				if (!m_comps[i].m_destroyed && t.IsInstanceOfType(m_comps[i])) return m_comps[i];
			return null;
		}
		internal void Collect(Type t, List<Component> list, bool children, bool includeInactive, bool firstOnly)
		{
			if (!includeInactive && !activeInHierarchy) return;
			for (int i = 0; i < m_comps.Count; i++)
			{
				if (firstOnly && list.Count > 0) return;
				if (!m_comps[i].m_destroyed && t.IsInstanceOfType(m_comps[i])) list.Add(m_comps[i]);
			}
			if (!children) return;
			foreach (Transform c in m_transform.m_children.ToArray())
			{
				if (firstOnly && list.Count > 0) return;
				c.m_go.Collect(t, list, true, includeInactive, firstOnly);
			}
		}
		static T[] Cast<T>(List<Component> l) { T[] a = new T[l.Count]; for (int i = 0; i < a.Length; i++) a[i] = (T)(object)l[i]; return a; }

		public T GetComponent<T>() { return (T)(object)FindComponent(typeof(T)); }
		public Component GetComponent(Type type) { return FindComponent(type); }
		public Component GetComponent(string type)
		{
			foreach (Component c in m_comps)
				if (!c.m_destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
			return null;
		}
		public T[] GetComponents<T>() { return Cast<T>(Gather(typeof(T), false, true, false)); }
		public Component[] GetComponents(Type type) { return Gather(type, false, true, false).ToArray(); }
		public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
		public T GetComponentInChildren<T>(bool includeInactive) { return (T)(object)GetComponentInChildren(typeof(T), includeInactive); }
		public Component GetComponentInChildren(Type type) { return GetComponentInChildren(type, false); }
		public Component GetComponentInChildren(Type type, bool includeInactive)
		{
			List<Component> l = Gather(type, true, includeInactive, true);
			return l.Count > 0 ? l[0] : null;
		}
		public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
		public T[] GetComponentsInChildren<T>(bool includeInactive) { return Cast<T>(Gather(typeof(T), true, includeInactive, false)); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return Gather(type, true, includeInactive, false).ToArray(); }
		List<Component> Gather(Type t, bool children, bool includeInactive, bool first)
		{
			List<Component> l = new List<Component>();
			Collect(t, l, children, includeInactive, first);
			return l;
		}
		public T GetComponentInParent<T>() { return (T)(object)GetComponentInParent(typeof(T)); }
		public Component GetComponentInParent(Type type)
		{
			for (Transform t = m_transform; t != null; t = t.m_parent)
			{
				if (!t.m_go.activeInHierarchy) continue;
				Component c = t.m_go.FindComponent(type);
				if (c != null) return c;
			}
			return null;
		}

		public void SendMessage(string methodName) { Host.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string methodName, object value) { Host.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver, false); }
		public void SendMessage(string methodName, SendMessageOptions options) { Host.Send(this, methodName, null, false, options, false); }
		public void SendMessage(string methodName, object value, SendMessageOptions options) { Host.Send(this, methodName, value, true, options, false); }
		public void BroadcastMessage(string methodName) { Host.Send(this, methodName, null, false, SendMessageOptions.RequireReceiver, true); }
		public void BroadcastMessage(string methodName, object value) { Host.Send(this, methodName, value, true, SendMessageOptions.RequireReceiver, true); }
		public void BroadcastMessage(string methodName, SendMessageOptions options) { Host.Send(this, methodName, null, false, options, true); }
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options) { Host.Send(this, methodName, value, true, options, true); }

		// Active objects only; a name with '/' is a path from a root object.
		public static GameObject Find(string name)
		{
			if (name.IndexOf('/') >= 0)
			{
				string path = name.TrimStart('/');
				int cut = path.IndexOf('/');
				string first = cut < 0 ? path : path.Substring(0, cut);
				foreach (GameObject go in Host.s_objects.ToArray())
				{
					if (go.m_transform.m_parent != null || go.m_name != first || !go.activeInHierarchy) continue;
					Transform t = cut < 0 ? go.m_transform : go.m_transform.Find(path.Substring(cut + 1));
					if (t != null && t.m_go.activeInHierarchy) return t.m_go;
				}
				return null;
			}
			foreach (GameObject go in Host.s_objects)
				if (go.m_name == name && !go.m_destroyed && go.activeInHierarchy) return go;
			return null;
		}
		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that was never defined just finds nothing here, while Unity throws a
			// UnityException for it.
			foreach (GameObject go in Host.s_objects)
				if (go.tag == tag && !go.m_destroyed && go.activeInHierarchy) return go;
			return null;
		}
	}
}
