// Stand-in for the Unity engine: holds the mesh a MeshRenderer shows.
namespace UnityEngine
{
	public sealed class MeshFilter : Component
	{
		Mesh m_sharedMesh;
		Mesh ownMesh;

		public Mesh sharedMesh { get { return m_sharedMesh; } set { m_sharedMesh = value; } }

		// The first access makes this filter its own copy of the shared mesh.
		public Mesh mesh
		{
			get
			{
				if (m_sharedMesh == null)
				{
					ownMesh = new Mesh();
					m_sharedMesh = ownMesh;
				}
				else if (!ReferenceEquals(m_sharedMesh, ownMesh))
				{
					ownMesh = (Mesh)Instantiate(m_sharedMesh);
					ownMesh.name = m_sharedMesh.name + " Instance";
					m_sharedMesh = ownMesh;
				}
				return m_sharedMesh;
			}
			set
			{
				m_sharedMesh = value;
				ownMesh = value;
			}
		}

		internal override void OnEngineCloned(Object original) { ownMesh = null; }
	}
}
