using UnityEngine;

/// <summary>
/// A behaviour made on first use and kept across scene loads; instance finds or makes it.
/// </summary>
public class AutoSingletonBehaviour<T> : MonoBehaviour where T : MonoBehaviour
{
    private static T singleton;

    public static T instance
    {
        get
        {
            if (singleton == null)
            {
                GameObject host = new GameObject();
                host.name = typeof(T).Name;
                singleton = host.AddComponent<T>();
                Object.DontDestroyOnLoad(host);
            }
            return singleton;
        }
    }

    protected virtual void Awake()
    {
        if (singleton == null)
            singleton = this as T;
    }
}
