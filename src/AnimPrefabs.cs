using UnityEngine;

/// <summary>
/// The animation prefabs of the ResourcePreloader, one for each animation class.
/// </summary>
[System.Serializable]
public class AnimPrefabs
{
	public GameObject animBase;
	public GameObject animColor;
	public GameObject animGeneral;
	public GameObject animGib;
	public GameObject animParticles;
	public GameObject animParticlesMesh;
}
