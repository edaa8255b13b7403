// Stand-in for the Unity engine: mesh data (array getters return copies, as the engine does).
namespace UnityEngine
{
	public sealed class Mesh : Object
	{
		Vector3[] m_vertices = new Vector3[0];
		Vector3[] m_normals = new Vector3[0];
		Vector2[] m_uv = new Vector2[0];
		int[] m_triangles = new int[0];
		Bounds m_bounds;

		public Mesh() { name = string.Empty; }

		static T[] Copy<T>(T[] a) { return a == null ? new T[0] : (T[])a.Clone(); }

		public Vector3[] vertices { get { return Copy(m_vertices); } set { m_vertices = Copy(value); RecalculateBounds(); } }
		public Vector3[] normals { get { return Copy(m_normals); } set { m_normals = Copy(value); } }
		public Vector2[] uv { get { return Copy(m_uv); } set { m_uv = Copy(value); } }
		/// <summary>
		/// Triangles are stored unchecked here, whereas Unity refuses, with an error, a triangle
		/// array whose indices reach past the vertex count.
		/// </summary>
		public int[] triangles { get { return Copy(m_triangles); } set { m_triangles = Copy(value); RecalculateBounds(); } }

		public Bounds bounds { get { return m_bounds; } set { m_bounds = value; } }

		public void RecalculateBounds()
		{
			if (m_vertices.Length == 0)
			{
				m_bounds = new Bounds(Vector3.zero, Vector3.zero);
				return;
			}
			Vector3 min = m_vertices[0], max = m_vertices[0];
			for (int i = 1; i < m_vertices.Length; i++)
			{
				min = Vector3.Min(min, m_vertices[i]);
				max = Vector3.Max(max, m_vertices[i]);
			}
			Bounds b = new Bounds();
			b.SetMinMax(min, max);
			m_bounds = b;
		}
	}
}
