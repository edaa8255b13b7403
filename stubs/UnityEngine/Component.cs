// Stand-in for the Unity engine: something attached to a GameObject.
using System;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject m_gameObject;

		internal void Attach(GameObject owner) { m_gameObject = owner; }

		public GameObject gameObject { get { return m_gameObject; } }
		public Transform transform { get { return (object)m_gameObject != null ? m_gameObject.m_transform : null; } }

		// A component shares its GameObject's name.
		public override string name
		{
			get { return (object)m_gameObject != null ? m_gameObject.name : base.name; }
			set { if ((object)m_gameObject != null) m_gameObject.name = value; else base.name = value; }
		}

		public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
		public T GetComponent<T>() where T : Component { return m_gameObject.GetComponent<T>(); }
		public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
		public T GetComponentInChildren<T>() where T : Component { return m_gameObject.GetComponentInChildren<T>(); }

		public Renderer renderer { get { return m_gameObject.GetComponent<Renderer>(); } }
		public Camera camera { get { return m_gameObject.GetComponent<Camera>(); } }
		public Collider collider { get { return m_gameObject.GetComponent<Collider>(); } }
		public Animation animation { get { return m_gameObject.GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return m_gameObject.GetComponent<ParticleEmitter>(); } }

		// Hook for engine components that set themselves up when added (before Awake of scripts).
		internal virtual void OnEngineAdded() { }
	}
}
