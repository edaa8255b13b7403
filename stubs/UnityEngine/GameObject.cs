// Stand-in for the Unity engine: a scene object holding components.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal List<Component> m_components = new List<Component>();
		internal Transform m_transform;
		internal bool m_isPrefab;
		int m_layer;

		public GameObject() : this("New Game Object") { }

		public GameObject(string name)
		{
			base.name = name;
			m_isPrefab = Engine.buildingPrefab;
			m_transform = new Transform();
			m_transform.Attach(this);
			m_components.Add(m_transform);
			Engine.RegisterGameObject(this);
		}

		// Bare object for Instantiate: filled in by the cloner.
		internal GameObject(bool bare)
		{
			m_isPrefab = Engine.buildingPrefab;
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return m_transform; } }

		public int layer { get { return m_layer; } set { m_layer = value; } }

		public Component AddComponent(Type componentType)
		{
			if (componentType == null) throw new ArgumentNullException("componentType");
			if (componentType == typeof(Transform) || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
			{
				Debug.LogError("AddComponent: cannot add a component of type " + componentType.Name + " to " + name);
				return null;
			}
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.Attach(this);
			m_components.Add(c);
			c.OnEngineAdded();
			Engine.ComponentAdded(c);
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		// Finds the type by name in every loaded assembly (engine names as well as the game's).
		public Component AddComponent(string className)
		{
			Type t = Engine.FindComponentType(className);
			if (t == null)
			{
				Debug.LogError("AddComponent: no component type named " + className);
				return null;
			}
			return AddComponent(t);
		}

		public Component GetComponent(Type type)
		{
			if (type == null) return null;
			for (int i = 0; i < m_components.Count; i++)
			{
				Component c = m_components[i];
				if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component[] GetComponents(Type type)
		{
			return m_components.FindAll(c => !c.m_destroyed && type.IsInstanceOfType(c)).ToArray();
		}

		public Component GetComponent(string type)
		{
			for (int i = 0; i < m_components.Count; i++)
			{
				Component c = m_components[i];
				if (!c.m_destroyed && Engine.TypeMatchesName(c.GetType(), type)) return c;
			}
			return null;
		}

		public Component GetComponentInChildren(Type type)
		{
			Component c = GetComponent(type);
			if (c != null) return c;
			for (int i = 0; i < m_transform.childCount; i++)
			{
				c = m_transform.GetChild(i).gameObject.GetComponentInChildren(type);
				if (c != null) return c;
			}
			return null;
		}

		public T GetComponentInChildren<T>() where T : Component
		{
			return (T)GetComponentInChildren(typeof(T));
		}
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }

		// The first live object with exactly this name.
		public static GameObject Find(string name)
		{
			// Unity also accepts a hierarchy path with slashes, but here only an object whose
			// whole name matches is found.
			return Engine.FindGameObject(name);
		}

		internal void CopyHeaderFrom(GameObject original)
		{
			base.name = original.name;
			m_layer = original.m_layer;
		}
	}
}
