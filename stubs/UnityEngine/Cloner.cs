// Stand-in for the Unity engine: Instantiate's copy of a GameObject hierarchy or an asset.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
	internal static class Cloner
	{
		internal static bool cloning;

		const BindingFlags Flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
		static readonly Dictionary<Type, List<FieldInfo>> fieldCache = new Dictionary<Type, List<FieldInfo>>();

		internal static Object Clone(Object original, Vector3? position, Quaternion? rotation)
		{
			if (ReferenceEquals(original, null) || original.m_destroyed)
			{
				throw new ArgumentException("The Object you want to instantiate is null.");
			}
			GameObject go = original as GameObject;
			Component comp = original as Component;
			if (go == null && comp == null)
			{
				Object copy = (Object)CloneAsset(original);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject source = go ?? comp.m_gameObject;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceEqualityComparer.Instance);
			List<GameObject> order = new List<GameObject>();
			bool wasCloning = cloning;
			cloning = true;
			GameObject root;
			try
			{
				root = CopyObjects(source, null, map, order);
				foreach (GameObject orig in order)
				{
					foreach (Component c in orig.m_components)
					{
						if (c.m_destroyed || c is Transform) continue;
						Component cc = (Component)map[c];
						CopyFields(c, cc, map);
						if (c is Behaviour) ((Behaviour)cc).SetEnabledSilently(((Behaviour)c).enabled);
					}
				}
			}
			finally
			{
				cloning = wasCloning;
			}
			root.name = source.name + "(Clone)";
			Transform rt = root.m_transform;
			if (position.HasValue)
			{
				rt.localPosition = position.Value;
				rt.localRotation = rotation.Value;
			}
			else
			{
				rt.localPosition = source.m_transform.position;
				rt.localRotation = source.m_transform.rotation;
			}
			if (!root.m_isPrefab)
			{
				foreach (GameObject orig in order)
				{
					foreach (Component c in ((GameObject)map[orig]).m_components.ToArray())
					{
						MonoBehaviour mb = c as MonoBehaviour;
						if (mb != null && !mb.m_destroyed) Engine.Awaken(mb);
					}
				}
			}
			return go != null ? (Object)root : map[comp];
		}

		static GameObject CopyObjects(GameObject orig, Transform parent, Dictionary<Object, Object> map, List<GameObject> order)
		{
			GameObject copy = new GameObject(true);
			copy.CopyHeaderFrom(orig);
			copy.m_transform = new Transform();
			copy.m_transform.Attach(copy);
			copy.m_transform.CopyPoseFrom(orig.m_transform);
			copy.m_components.Add(copy.m_transform);
			Engine.RegisterGameObject(copy);
			map[orig] = copy;
			map[orig.m_transform] = copy.m_transform;
			order.Add(orig);
			if (parent != null) copy.m_transform.SetParentRaw(parent);
			foreach (Component c in orig.m_components)
			{
				if (c.m_destroyed || c is Transform) continue;
				Component cc = (Component)Activator.CreateInstance(c.GetType(), true);
				cc.Attach(copy);
				copy.m_components.Add(cc);
				map[c] = cc;
				Engine.ComponentAdded(cc);
			}
			foreach (Transform child in orig.m_transform.m_children.ToArray())
			{
				if (!child.m_gameObject.m_destroyed) CopyObjects(child.m_gameObject, copy.m_transform, map, order);
			}
			return copy;
		}

		// Fields below the engine's bookkeeping, most-derived first.
		static List<FieldInfo> FieldsOf(Type type)
		{
			List<FieldInfo> list;
			if (fieldCache.TryGetValue(type, out list)) return list;
			list = new List<FieldInfo>();
			for (Type t = type; t != null && t != typeof(Object) && t != typeof(Component) && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Flags))
				{
					if (f.IsInitOnly && f.IsLiteral) continue;
					list.Add(f);
				}
			}
			fieldCache[type] = list;
			return list;
		}

		internal static void CopyFields(object from, object to, Dictionary<Object, Object> map)
		{
			// Unlike Unity's Instantiate, which copies only serialized fields, this copies every
			// instance field below the engine's base classes, private and non-serialized ones
			// included.
			foreach (FieldInfo f in FieldsOf(from.GetType()))
			{
				object value = f.GetValue(from);
				object own = f.GetValue(to);
				f.SetValue(to, CopyValue(value, own, map));
			}
			Object o = to as Object;
			if (o != null) o.OnEngineCloned((Object)from);
		}

		// Engine objects inside the copied hierarchy are re-pointed at their copies; arrays and lists are
		// copied with their elements re-pointed; other objects are shared unless the copy made its own.
		static object CopyValue(object value, object own, Dictionary<Object, Object> map)
		{
			if (value == null) return null;
			Object uo = value as Object;
			if (uo != null)
			{
				Object mapped;
				if (map != null && map.TryGetValue(uo, out mapped)) return mapped;
				return uo;
			}
			Type vt = value.GetType();
			if (vt.IsValueType || value is string) return value;
			if (value is Delegate) return own;
			Array arr = value as Array;
			if (arr != null)
			{
				Array copy = (Array)arr.Clone();
				if (arr.Rank == 1 && !vt.GetElementType().IsValueType)
				{
					for (int i = 0; i < arr.Length; i++) copy.SetValue(CopyValue(arr.GetValue(i), null, map), i);
				}
				return copy;
			}
			if (vt.IsGenericType && vt.GetGenericTypeDefinition() == typeof(List<>))
			{
				IList src = (IList)value;
				IList copy = (IList)Activator.CreateInstance(vt);
				foreach (object item in src) copy.Add(CopyValue(item, null, map));
				return copy;
			}
			// Unity gives the copy its own deep copy of a field holding a [Serializable] class
			// instance; here the copy gets either its own instance, built by its constructor and
			// initializers with none of the original's values, or the original's shared one.
			if (own != null) return own;
			return value;
		}

		// Assets (Material, Mesh, Texture, ...): a field-by-field copy.
		internal static object CloneAsset(Object original)
		{
			Object copy = (Object)RuntimeHelpers.GetUninitializedObject(original.GetType());
			for (Type t = original.GetType(); t != null && t != typeof(object); t = t.BaseType)
			{
				foreach (FieldInfo f in t.GetFields(Flags))
				{
					f.SetValue(copy, f.GetValue(original));
				}
			}
			copy.InitCopy();
			copy.m_destroyed = false;
			copy.m_destroyQueued = false;
			copy.OnEngineCloned(original);
			return copy;
		}
	}
}
