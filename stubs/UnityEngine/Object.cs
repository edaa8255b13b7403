// Stand-in for the Unity engine: base of every engine object (null when destroyed, deferred Destroy, Instantiate).
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	public class Object
	{
		string m_name;
		internal bool m_destroyed;
		internal bool m_destroyQueued;
		internal bool m_destroying;
		internal bool m_dontDestroyOnLoad;

		public Object()
		{
			m_name = string.Empty;
		}

		public virtual string name
		{
			get { return m_name; }
			set { m_name = value; }
		}

		// Destroyed objects compare equal to null; live ones compare by reference.
		static bool CompareBaseObjects(Object lhs, Object rhs)
		{
			bool lhsNull = ReferenceEquals(lhs, null);
			bool rhsNull = ReferenceEquals(rhs, null);
			if (lhsNull && rhsNull) return true;
			if (rhsNull) return lhs.m_destroyed;
			if (lhsNull) return rhs.m_destroyed;
			return ReferenceEquals(lhs, rhs);
		}

		public static bool operator ==(Object x, Object y) { return CompareBaseObjects(x, y); }
		public static bool operator !=(Object x, Object y) { return !CompareBaseObjects(x, y); }
		public static implicit operator bool(Object exists) { return !CompareBaseObjects(exists, null); }

		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return RuntimeHelpers.GetHashCode(this); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		// Destroy takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (ReferenceEquals(obj, null) || obj.m_destroyed) return;
			Engine.QueueDestroy(obj, 0f);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			if (ReferenceEquals(target, null)) return;
			GameObject go = target as GameObject;
			if (go == null && target is Component) go = ((Component)target).gameObject;
			if (go != null)
			{
				// The whole hierarchy survives: mark the root.
				go.transform.root.gameObject.m_dontDestroyOnLoad = true;
			}
			target.m_dontDestroyOnLoad = true;
		}

		public static Object Instantiate(Object original)
		{
			return Cloner.Clone(original, null, null);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			return Cloner.Clone(original, position, rotation);
		}

		// A copy made by Instantiate is alive.
		internal void InitCopy()
		{
			m_dontDestroyOnLoad = false;
			m_destroying = false;
		}

		// Called once when the object is actually destroyed (end of frame).
		internal virtual void OnEngineDestroy() { }

		// Called on a clone after its fields were copied from the original.
		internal virtual void OnEngineCloned(Object original) { }
	}
}
