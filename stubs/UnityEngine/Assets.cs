// Stand-in for Unity's asset types: they only hold what they are given (TextAsset reads its file).
using System.IO;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; set; }
		public int height { get; set; }
	}

	public class Texture2D : Texture
	{
		public Texture2D() { }
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Material : Object
	{
		readonly System.Collections.Generic.Dictionary<string, object> m_props = new System.Collections.Generic.Dictionary<string, object>();
		public int renderQueue { get; set; } = -1;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public void SetColor(string propertyName, Color color) { m_props[propertyName] = color; }
		public Color GetColor(string propertyName) { object v; return m_props.TryGetValue(propertyName, out v) && v is Color ? (Color)v : Color.white; }
		public void SetTexture(string propertyName, Texture texture) { m_props[propertyName] = texture; }
		public Texture GetTexture(string propertyName) { object v; return m_props.TryGetValue(propertyName, out v) ? v as Texture : null; }
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public int[] triangles { get; set; } = new int[0];
		/// <summary>
		/// Every normal is left at zero, one per vertex, while Unity computes them from the
		/// triangles.
		/// </summary>
		public void RecalculateNormals() { normals = new Vector3[vertices.Length]; }
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
	}

	public class Motion : Object { }

	public class AnimationClip : Motion
	{
		public float length { get; set; }
	}

	// A text file under Resources; read when first asked.
	public class TextAsset : Object
	{
		readonly string m_path;
		string m_text;
		byte[] m_bytes;
		public TextAsset() { }
		internal TextAsset(string path) { m_path = path; }
		public string text { get { if (m_text == null) m_text = m_path != null ? File.ReadAllText(m_path) : ""; return m_text; } }
		public byte[] bytes { get { if (m_bytes == null) m_bytes = m_path != null ? File.ReadAllBytes(m_path) : new byte[0]; return m_bytes; } }
		public override string ToString() { return text; }
	}
}
