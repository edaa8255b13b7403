using UnityEngine;

/// <summary>
/// A behaviour placed once in a scene; the scene's copy is reached through instance.
/// </summary>
public class SingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T instance;

	protected virtual void Awake()
	{
		instance = this as T;
	}
}
