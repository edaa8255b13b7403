// Stand-in for the Unity engine: position, rotation and scale in a parent/child hierarchy.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Vector3 m_localPosition = Vector3.zero;
		Quaternion m_localRotation = Quaternion.identity;
		Vector3 m_localScale = Vector3.one;
		Transform m_parent;
		internal List<Transform> m_children = new List<Transform>();

		internal Transform() { }

		public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
		public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value.Normalised(); } }
		public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }

		// World position: the parent's transform applied to localPosition (scale inherited).
		public Vector3 position
		{
			get
			{
				if (m_parent == null) return m_localPosition;
				return m_parent.TransformPoint(m_localPosition);
			}
			set
			{
				if (m_parent == null) m_localPosition = value;
				else m_localPosition = m_parent.InverseTransformPoint(value);
			}
		}

		public Quaternion rotation
		{
			get
			{
				if (m_parent == null) return m_localRotation;
				return m_parent.rotation * m_localRotation;
			}
			set
			{
				if (m_parent == null) m_localRotation = value.Normalised();
				else m_localRotation = (Quaternion.Inverse(m_parent.rotation) * value.Normalised()).Normalised();
			}
		}

		/// <summary>
		/// Each axis is multiplied and rotation is ignored. Unity's lossyScale also folds in parent
		/// rotation, so the two differ under a rotated parent with non-uniform scale.
		/// </summary>
		public Vector3 lossyScale
		{
			get
			{
				if (m_parent == null) return m_localScale;
				return Vector3.Scale(m_parent.lossyScale, m_localScale);
			}
		}

		// Setting the parent keeps the world pose.
		public Transform parent
		{
			get { return m_parent; }
			set
			{
				if (ReferenceEquals(value, m_parent)) return;
				for (Transform t = value; t != null; t = t.m_parent)
				{
					if (ReferenceEquals(t, this)) return;
				}
				Vector3 worldPos = position;
				Quaternion worldRot = rotation;
				Vector3 worldScale = lossyScale;
				if (m_parent != null) m_parent.m_children.Remove(this);
				m_parent = value;
				if (m_parent != null) m_parent.m_children.Add(this);
				if (m_parent != null)
				{
					Vector3 ps = m_parent.lossyScale;
					m_localScale = new Vector3(Div(worldScale.x, ps.x), Div(worldScale.y, ps.y), Div(worldScale.z, ps.z));
				}
				else
				{
					m_localScale = worldScale;
				}
				rotation = worldRot;
				position = worldPos;
			}
		}

		static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

		// Parent link set by the cloner without touching the pose.
		internal void SetParentRaw(Transform newParent)
		{
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = newParent;
			if (m_parent != null) m_parent.m_children.Add(this);
		}

		internal void DetachFromParent()
		{
			if (m_parent != null) m_parent.m_children.Remove(this);
			m_parent = null;
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.m_parent != null) t = t.m_parent;
				return t;
			}
		}

		public int childCount { get { return m_children.Count; } }

		public Transform GetChild(int index) { return m_children[index]; }

		// True for the transform itself and any below it.
		public bool IsChildOf(Transform parent)
		{
			for (Transform t = this; t != null; t = t.m_parent)
			{
				if (ReferenceEquals(t, parent)) return true;
			}
			return false;
		}

		public Vector3 TransformPoint(Vector3 point)
		{
			Vector3 p = rotation * Vector3.Scale(lossyScale, point) + Vector3.zero;
			return position + p;
		}

		public Vector3 InverseTransformPoint(Vector3 point)
		{
			Vector3 p = Quaternion.Inverse(rotation) * (point - position);
			Vector3 s = lossyScale;
			return new Vector3(Div(p.x, s.x), Div(p.y, s.y), Div(p.z, s.z));
		}

		public void Rotate(Vector3 axis, float angle) { localRotation = m_localRotation * Quaternion.AngleAxis(angle, axis); }

		internal void CopyPoseFrom(Transform original)
		{
			m_localPosition = original.m_localPosition;
			m_localRotation = original.m_localRotation;
			m_localScale = original.m_localScale;
		}
	}
}
