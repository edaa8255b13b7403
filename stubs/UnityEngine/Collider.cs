// Stand-in for the Unity engine: colliders (only used for what the mouse points at).
namespace UnityEngine
{
	public class Collider : Component
	{
		bool m_enabled = true;

		public bool enabled { get { return m_enabled; } set { m_enabled = value; } }

		// The world box; a ray hits it where it enters.
		public virtual Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }

		// Slab test; a flat box (sprite quads) is hit on its plane.
		internal static bool IntersectBox(Bounds b, Ray ray, out float enter)
		{
			enter = 0f;
			float tmin = float.NegativeInfinity, tmax = float.PositiveInfinity;
			Vector3 min = b.min, max = b.max, o = ray.origin, d = ray.direction;
			for (int i = 0; i < 3; i++)
			{
				if (Mathf.Abs(d[i]) < 1E-08f)
				{
					if (o[i] < min[i] - 1E-05f || o[i] > max[i] + 1E-05f) return false;
				}
				else
				{
					float t1 = (min[i] - o[i]) / d[i];
					float t2 = (max[i] - o[i]) / d[i];
					if (t1 > t2) { float t = t1; t1 = t2; t2 = t; }
					if (t1 > tmin) tmin = t1;
					if (t2 < tmax) tmax = t2;
				}
			}
			if (tmax < tmin - 1E-05f || tmax < 0f) return false;
			enter = tmin < 0f ? 0f : tmin;
			return true;
		}

		internal Bounds ToWorld(Bounds local)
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

		// The local box of what the object shows (mesh or text), if anything.
		internal bool ShownLocalBounds(out Bounds local)
		{
			local = new Bounds();
			TextMesh text = m_gameObject.GetComponent<TextMesh>();
			if (text != null) { local = text.LocalBounds(); return true; }
			MeshFilter filter = m_gameObject.GetComponent<MeshFilter>();
			if (filter != null && filter.sharedMesh != null) { local = filter.sharedMesh.bounds; return true; }
			return false;
		}
	}

	// Added with no size it fits what the object shows (a sprite quad is flat in z).
	public sealed class BoxCollider : Collider
	{
		Vector3 m_center;
		Vector3 m_size = Vector3.one;
		bool sized;

		public Vector3 center { get { Fit(); return m_center; } set { Fit(); m_center = value; sized = true; } }
		public Vector3 size { get { Fit(); return m_size; } set { Fit(); m_size = value; sized = true; } }

		internal override void OnEngineAdded() { Fit(); }

		void Fit()
		{
			if (sized) return;
			Bounds local;
			if (ShownLocalBounds(out local))
			{
				m_center = local.center;
				m_size = local.size;
				sized = true;
			}
		}

		public override Bounds bounds { get { return ToWorld(new Bounds(center, size)); } }
	}

	// Uses sharedMesh (taken from the MeshFilter when added).
	public sealed class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }

		internal override void OnEngineAdded()
		{
			MeshFilter filter = m_gameObject.GetComponent<MeshFilter>();
			if (filter != null) sharedMesh = filter.sharedMesh;
		}

		public override Bounds bounds
		{
			get
			{
				if (sharedMesh == null || sharedMesh.m_destroyed) return new Bounds(transform.position, Vector3.zero);
				return ToWorld(sharedMesh.bounds);
			}
		}
	}

	public struct Ray
	{
		Vector3 m_origin;
		Vector3 m_direction;

		public Ray(Vector3 origin, Vector3 direction)
		{
			m_origin = origin;
			m_direction = direction.normalized;
		}

		public Vector3 origin { get { return m_origin; } }
		public Vector3 direction { get { return m_direction; } }
	}
}
