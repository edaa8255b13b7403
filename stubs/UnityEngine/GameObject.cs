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
		bool m_active = true;
		int m_layer;
		string m_tag = "Untagged";

		public GameObject() : this("New Game Object") { }

		public GameObject(string name) : this(name, null) { }

		public GameObject(string name, params Type[] componentTypes)
		{
			base.name = name;
			m_isPrefab = Engine.buildingPrefab;
			m_transform = new Transform();
			m_transform.Attach(this);
			m_components.Add(m_transform);
			Engine.RegisterGameObject(this);
			if (componentTypes != null)
			{
				foreach (Type t in componentTypes) AddComponent(t);
			}
		}

		// Bare object for Instantiate: filled in by the cloner.
		internal GameObject(bool bare)
		{
			m_isPrefab = Engine.buildingPrefab;
		}

		public GameObject gameObject { get { return this; } }
		public Transform transform { get { return m_transform; } }

		public int layer { get { return m_layer; } set { m_layer = value; } }
		public string tag { get { return m_tag; } set { m_tag = value; } }

		// Unity 3 style: active applies to this object only; activeInHierarchy also looks at the parents.
		public bool active { get { return m_active; } set { m_active = value; } }
		public bool activeSelf { get { return m_active; } }
		public bool activeInHierarchy
		{
			get
			{
				Transform t = m_transform;
				while (t != null)
				{
					if (!t.gameObject.m_active) return false;
					t = t.parent;
				}
				return true;
			}
		}

		public bool CompareTag(string tag) { return m_tag == tag; }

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

		public Component GetComponent(string type)
		{
			for (int i = 0; i < m_components.Count; i++)
			{
				Component c = m_components[i];
				if (!c.m_destroyed && Engine.TypeMatchesName(c.GetType(), type)) return c;
			}
			return null;
		}

		public Component[] GetComponents(Type type)
		{
			List<Component> list = new List<Component>();
			foreach (Component c in m_components)
			{
				if (!c.m_destroyed && type.IsInstanceOfType(c)) list.Add(c);
			}
			return list.ToArray();
		}

		public T[] GetComponents<T>() where T : Component
		{
			List<T> list = new List<T>();
			foreach (Component c in m_components)
			{
				if (!c.m_destroyed && c is T) list.Add((T)c);
			}
			return list.ToArray();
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

		public Component[] GetComponentsInChildren(Type type)
		{
			List<Component> list = new List<Component>();
			CollectInChildren(type, list);
			return list.ToArray();
		}

		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<Component> list = new List<Component>();
			CollectInChildren(typeof(T), list);
			T[] result = new T[list.Count];
			for (int i = 0; i < list.Count; i++) result[i] = (T)list[i];
			return result;
		}

		internal void CollectInChildren(Type type, List<Component> list)
		{
			list.AddRange(GetComponents(type));
			for (int i = 0; i < m_transform.childCount; i++)
			{
				m_transform.GetChild(i).gameObject.CollectInChildren(type, list);
			}
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in m_components.ToArray())
			{
				if (!c.m_destroyed && c is MonoBehaviour) Messages.Send((MonoBehaviour)c, methodName, value);
			}
		}

		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public ParticleEmitter particleEmitter { get { return GetComponent<ParticleEmitter>(); } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }

		// The first live object with exactly this name.
		public static GameObject Find(string name)
		{
			return Engine.FindGameObject(name);
		}

		public static GameObject FindWithTag(string tag)
		{
			foreach (GameObject go in Engine.LiveGameObjects())
			{
				if (go.m_tag == tag) return go;
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag) { return FindWithTag(tag); }

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> list = new List<GameObject>();
			foreach (GameObject go in Engine.LiveGameObjects())
			{
				if (go.m_tag == tag) list.Add(go);
			}
			return list.ToArray();
		}

		internal void SetActiveFlag(bool value) { m_active = value; }

		internal void CopyHeaderFrom(GameObject original)
		{
			base.name = original.name;
			m_active = original.m_active;
			m_layer = original.m_layer;
			m_tag = original.m_tag;
		}
	}
}
