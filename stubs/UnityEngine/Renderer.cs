// Stand-in for the Unity engine: what makes an object visible (nothing is drawn; bounds and materials are kept).
namespace UnityEngine
{
	public class Renderer : Component
	{
		bool m_enabled = true;
		Material[] m_materials = new Material[0];
		Material instanced;

		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }

		public Material sharedMaterial
		{
			get { return m_materials.Length > 0 ? m_materials[0] : null; }
			set
			{
				if (m_materials.Length == 0) m_materials = new Material[1];
				m_materials[0] = value;
			}
		}

		// Reading gives this renderer its own copy of the material first (once).
		public Material material
		{
			get
			{
				Material m = sharedMaterial;
				if (m == null) return null;
				if (!ReferenceEquals(m, instanced))
				{
					instanced = (Material)Instantiate(m);
					instanced.name = m.name + " (Instance)";
					sharedMaterial = instanced;
				}
				return instanced;
			}
			set { sharedMaterial = value; }
		}

		// The world box of what is shown.
		public virtual Bounds bounds
		{
			get { return new Bounds(transform.position, Vector3.zero); }
		}

		// A box in the object's own space, taken to world space.
		internal Bounds WorldBounds(Bounds local)
		{
			Transform t = transform;
			Vector3 min = local.min, max = local.max;
			Bounds result = new Bounds(t.TransformPoint(min), Vector3.zero);
			for (int i = 1; i < 8; i++)
			{
				Vector3 corner = new Vector3((i & 1) != 0 ? max.x : min.x, (i & 2) != 0 ? max.y : min.y, (i & 4) != 0 ? max.z : min.z);
				result.Encapsulate(t.TransformPoint(corner));
			}
			return result;
		}

		internal override void OnEngineCloned(Object original) { instanced = null; }
	}

	// Shows a MeshFilter's mesh, or a TextMesh's text.
	public class MeshRenderer : Renderer
	{
		public override Bounds bounds
		{
			get
			{
				TextMesh text = m_gameObject.GetComponent<TextMesh>();
				if (text != null) return WorldBounds(text.LocalBounds());
				MeshFilter filter = m_gameObject.GetComponent<MeshFilter>();
				if (filter == null || filter.sharedMesh == null) return new Bounds(transform.position, Vector3.zero);
				return WorldBounds(filter.sharedMesh.bounds);
			}
		}
	}

	public sealed class TrailRenderer : Renderer
	{
		public float time { get; set; } = 5f;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; }
		public bool autodestruct { get; set; }
	}
}
