using UnityEngine;

/// <summary>
/// Scene object holding the prefabs that code instantiates; the scene sets the fields. Reached as
/// SingletonBehaviour&lt;ResourcePreloader&gt;.instance.
/// </summary>
public class ResourcePreloader : SingletonBehaviour<ResourcePreloader>
{
	public GameObject DDGameObjectPrefab;
	public GameObject GhostButtonPrefab;
	public GameObject DeathPanelPrefab;
	public AnimPrefabs animPrefabs = new AnimPrefabs();
}
