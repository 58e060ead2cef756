// Stand-in for Unity's Object: identity, fake-null after Destroy, Destroy/Instantiate/Find.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using StandIn;

namespace UnityEngine
{
	public class Object
	{
		static int s_nextId;
		internal int m_id = Interlocked.Increment(ref s_nextId);
		internal string m_name = "";
		internal bool m_destroyed;

		public string name
		{
			get { Component c = this as Component; return c != null && c.m_go != null ? c.m_go.m_name : m_name; }
			set { Component c = this as Component; if (c != null && c.m_go != null) c.m_go.m_name = value; else m_name = value; }
		}
		public int GetInstanceID() { return m_id; }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// A destroyed object equals null, as in Unity.
		public override bool Equals(object o) { return o == null ? m_destroyed : ReferenceEquals(this, o); }
		public override int GetHashCode() { return m_id; }
		static bool IsNull(Object o) { return (object)o == null || o.m_destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			return an || bn ? an && bn : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static void Destroy(Object obj) { Destroy(obj, 0f); }
		public static void Destroy(Object obj, float t) { if (!IsNull(obj)) Host.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (!IsNull(obj)) Host.DestroyNow(obj); }
		/// <summary>
		/// The flag is ignored and nothing is treated as an asset, whereas Unity refuses to destroy
		/// an asset unless the flag is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets) { DestroyImmediate(obj); }
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).m_go;
			// The whole hierarchy is kept by marking its root, even when target sits below the
			// root, whereas Unity only logs a warning for a non-root object and does not keep it.
			if (go != null) go.transform.root.m_go.m_persistent = true;
		}

		public static Object FindObjectOfType(Type type)
		{
			Object[] all = FindObjectsOfType(type, true);
			return all.Length > 0 ? all[0] : null;
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object[] FindObjectsOfType(Type type) { return FindObjectsOfType(type, false); }
		public static T[] FindObjectsOfType<T>() where T : Object { return Array.ConvertAll(FindObjectsOfType(typeof(T)), o => (T)o); }
		static Object[] FindObjectsOfType(Type type, bool first)
		{
			List<Object> found = new List<Object>();
			for (int i = 0; i < Host.s_objects.Count; i++)
			{
				GameObject go = Host.s_objects[i];
				if (go.m_destroyed || !go.activeInHierarchy) continue;
				// Only GameObjects and their components are searched, so other loaded objects such
				// as ScriptableObject instances, which Unity's search returns, are never found
				// here.
				if (type.IsInstanceOfType(go)) found.Add(go);
				foreach (Component c in go.m_comps)
					if (type.IsInstanceOfType(c) && !c.m_destroyed) found.Add(c);
				if (first && found.Count > 0) break;
			}
			return found.ToArray();
		}

		public static Object Instantiate(Object original) { return Clone(original, false, Vector3.zero, Quaternion.identity); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }

		// Copies a GameObject tree (new objects and transforms, components copied field by field,
		// references into the copied tree remapped), then wakes the copy as Unity does.
		static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject;
			if (src == null && original is Component) src = ((Component)original).m_go;
			if (src == null)
			{
				// Other objects get a shallow copy, so reference fields such as lists stay shared
				// with the original, whereas Unity copies them through serialization.
				Object copy = (Object)original.MemberwiseClone();
				copy.m_id = Interlocked.Increment(ref s_nextId);
				copy.m_name = original.m_name + "(Clone)";
				return copy;
			}
			Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
			GameObject root = CopyTree(src, map);
			foreach (KeyValuePair<object, object> kv in map)
				if (kv.Key is Component && !(kv.Key is Transform)) CopyFields(kv.Key, kv.Value, kv.Key.GetType(), map, 0);
			root.m_name = src.m_name + "(Clone)";
			Transform t = root.m_transform, st = src.m_transform;
			t.m_localPosition = placed ? position : st.position;
			t.m_localRotation = placed ? rotation : st.rotation;
			t.m_localScale = st.m_localScale;
			if (!Host.s_buildingTemplate) Host.AddTree(root);
			return (Object)map[original];
		}

		static GameObject CopyTree(GameObject src, Dictionary<object, object> map)
		{
			GameObject go = new GameObject(src.m_name, true);
			go.m_active = src.m_active; go.layer = src.layer; go.tag = src.tag;
			Transform t = go.m_transform, st = src.m_transform;
			t.m_localPosition = st.m_localPosition; t.m_localRotation = st.m_localRotation; t.m_localScale = st.m_localScale;
			map[src] = go; map[st] = t;
			foreach (Component c in src.m_comps)
			{
				if (c is Transform || c.m_destroyed) continue;
				Component n = (Component)Activator.CreateInstance(c.GetType(), true);
				n.m_go = go;
				go.m_comps.Add(n);
				map[c] = n;
			}
			foreach (Transform child in st.m_children)
			{
				GameObject cc = CopyTree(child.m_go, map);
				cc.m_transform.m_parent = t;
				t.m_children.Add(cc.m_transform);
			}
			return go;
		}

		// Unity copies serialized fields: public or [SerializeField] ones of serializable types.
		// Stand-in types (this assembly) have all their fields copied, whatever their visibility.
		static void CopyFields(object src, object dst, Type type, Dictionary<object, object> map, int depth)
		{
			if (src is Behaviour) ((Behaviour)dst).m_enabled = ((Behaviour)src).m_enabled;
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(object); t = t.BaseType)
			{
				bool standIn = t.Assembly == typeof(Object).Assembly;
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false) || !Serializable(f.FieldType)) continue;
					if (!standIn && !f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
					f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
				}
			}
		}

		static bool Serializable(Type t)
		{
			// Any struct counts as serializable here, whereas Unity copies a user-defined struct
			// only when it is marked [Serializable].
			if (t.IsPrimitive || t.IsEnum || t == typeof(string) || t.IsValueType || typeof(Object).IsAssignableFrom(t)) return true;
			if (t.IsArray) return t.GetArrayRank() == 1 && Serializable(t.GetElementType());
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Serializable(t.GetGenericArguments()[0]);
			return t.IsClass && !t.IsGenericType && !t.IsAbstract && t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
		}

		static object CopyValue(object v, Dictionary<object, object> map, int depth)
		{
			if (v == null) return null;
			object mapped;
			if (v is Object) return map.TryGetValue(v, out mapped) ? mapped : v;
			Type t = v.GetType();
			if (t.IsValueType || v is string) return v;
			if (v is Array)
			{
				Array a = (Array)v, n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return n;
			}
			if (v is IList && t.IsGenericType)
			{
				IList l = (IList)Activator.CreateInstance(t);
				foreach (object e in (IList)v) l.Add(CopyValue(e, map, depth));
				return l;
			}
			if (depth >= 7) return null;
			object c = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
				? Activator.CreateInstance(t, true) : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(t);
			CopyFields(v, c, t, map, depth + 1);
			return c;
		}
	}
}
