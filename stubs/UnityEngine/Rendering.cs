// Stand-in for Unity's rendering, physics, audio, animation and particle components: they hold the values they are given.
using System.Collections.Generic;
using StandIn;

namespace UnityEngine
{
	public class Renderer : Component
	{
		Material[] m_materials = new Material[0];
		public bool enabled { get; set; } = true;
		public Material material
		{
			// Unity gives each renderer its own copy of the shared material on first access, but
			// here material and sharedMaterial are the same object, and materials hands out the
			// internal array itself.
			get { if (m_materials.Length == 0) m_materials = new[] { new Material() }; return m_materials[0]; }
			set { if (m_materials.Length == 0) m_materials = new Material[1]; m_materials[0] = value; }
		}
		public Material sharedMaterial { get { return m_materials.Length > 0 ? m_materials[0] : null; } set { material = value; } }
		public Material[] materials { get { return m_materials; } set { m_materials = value ?? new Material[0]; } }
		public Material[] sharedMaterials { get { return m_materials; } set { m_materials = value ?? new Material[0]; } }
	}

	public class MeshRenderer : Renderer { }

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public class Camera : Behaviour
	{
		// The first active camera tagged "MainCamera", else the first active camera.
		public static Camera main
		{
			get
			{
				Camera first = null;
				foreach (GameObject go in Host.s_objects)
				{
					if (go.m_destroyed || !go.activeInHierarchy) continue;
					Camera c = go.GetComponent<Camera>();
					if (c == null || !c.enabled) continue;
					if (go.tag == "MainCamera") return c;
					// Unity returns null when no enabled camera is tagged MainCamera instead of
					// falling back to the first one.
					if (first == null) first = c;
				}
				return first;
			}
		}
		public bool orthographic { get; set; }
		public bool isOrthoGraphic { get { return orthographic; } set { orthographic = value; } }
		public float orthographicSize { get; set; } = 5f;
		public float fieldOfView { get; set; } = 60f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public float pixelWidth { get { return Screen.width * rect.width; } }
		public float pixelHeight { get { return Screen.height * rect.height; } }
		public float aspect { get { return pixelHeight > 0f ? pixelWidth / pixelHeight : 1f; } }

		// Half extents of the view at distance z (camera space).
		Vector2 Half(float z)
		{
			float h = orthographic ? orthographicSize : Mathf.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * z;
			return new Vector2(h * aspect, h);
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = transform.InverseTransformPoint(p);
			Vector2 h = Half(l.z);
			return new Vector3(h.x != 0f ? l.x / h.x * 0.5f + 0.5f : 0.5f, h.y != 0f ? l.y / h.y * 0.5f + 0.5f : 0.5f, l.z);
		}
		public Vector3 ViewportToWorldPoint(Vector3 v)
		{
			Vector2 h = Half(v.z);
			return transform.TransformPoint(new Vector3((v.x - 0.5f) * 2f * h.x, (v.y - 0.5f) * 2f * h.y, v.z));
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * pixelWidth, v.y * pixelHeight, v.z);
		}
		public Vector3 ScreenToWorldPoint(Vector3 s)
		{
			return ViewportToWorldPoint(new Vector3(pixelWidth > 0f ? s.x / pixelWidth : 0f, pixelHeight > 0f ? s.y / pixelHeight : 0f, s.z));
		}
		public Ray ScreenPointToRay(Vector3 s)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(s.x, s.y, nearClipPlane));
			return new Ray(o, orthographic ? transform.forward : o - transform.position);
		}
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		/// <summary>
		/// Always reports no hit with a default hit, whereas Unity tests the ray against the
		/// collider's shape.
		/// </summary>
		public bool Raycast(Ray ray, out RaycastHit hitInfo, float distance) { hitInfo = default(RaycastHit); return false; }
	}

	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}

	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float volume { get; set; } = 1f;
		public bool isPlaying { get; private set; }
		public AudioClip lastOneShot { get; private set; }
		/// <summary>
		/// No sound plays and isPlaying stays true until Stop, whereas in Unity it turns false once
		/// a non-looping clip ends.
		/// </summary>
		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { lastOneShot = clip; }
	}

	public class AudioListener : Behaviour
	{
		public static float volume { get; set; } = 1f;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationClip> m_clips = new Dictionary<string, AnimationClip>();
		public AnimationClip clip { get; set; }
		public string playing { get; private set; }
		public bool isPlaying { get { return playing != null; } }
		public bool Play() { if (clip == null) return false; playing = clip.name; return true; }
		public bool Play(string animation) { if (!m_clips.ContainsKey(animation)) return false; playing = animation; return true; }
		public void Stop() { playing = null; }
		public void AddClip(AnimationClip clip, string newName) { if (clip != null) m_clips[newName] = clip; }
		public AnimationClip GetClip(string name) { AnimationClip c; return m_clips.TryGetValue(name, out c) ? c : null; }
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() { isPlaying = true; }
		public void Stop() { isPlaying = false; }
	}

	public static class Gizmos
	{
		public static Color color { get; set; }
		public static void DrawLine(Vector3 from, Vector3 to) { }
	}
}
