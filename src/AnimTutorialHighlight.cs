using UnityEngine;

/// <summary>
/// The golden sparkles that run round something the tutorial points at: particles emitted from
/// the edges of a mesh, looping until destroyed. The caller parents and places the result.
/// </summary>
public static class AnimTutorialHighlight
{
	private static Color[] SparkleColours()
	{
		Color gold = new Color(1f, 0.85f, 0.3f);
		return new Color[5] { gold, gold, gold, gold, gold };
	}

	/// <summary>
	/// Sparkles from the triangles of _mesh (a collider's shape or an edge strip).
	/// </summary>
	public static AnimParticlesMesh CreateNew(Mesh _mesh)
	{
		AnimParticlesMesh sparkles = AnimParticlesMesh.CreateNew("textures/particles/sparkleParticle", 0.2f, 0.3f, 0.0f, 0.6f, 1.0f, _mesh, 60, 80, SparkleColours(),
			true, new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.3f, 0.3f, 0.0f), new Vector3(0.0f, 0.2f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f),
			ParticleShaderEnum.additive, true, 1.0f, true);
		sparkles.particleEmitter.useWorldSpace = false;
		return sparkles;
	}

	/// <summary>
	/// Sparkles round the edge of a _width by _height rectangle whose corner is at the origin.
	/// </summary>
	public static AnimParticlesMesh CreateNew(float _width, float _height)
	{
		AnimParticlesMesh sparkles = AnimParticlesMesh.CreateNew("textures/particles/sparkleParticle", 0.2f, 0.3f, 0.0f, 0.6f, 1.0f, _width, _height, 60, 80, SparkleColours(),
			true, new Vector3(0.0f, 0.0f, 0.0f), new Vector3(0.3f, 0.3f, 0.0f), new Vector3(0.0f, 0.2f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f),
			ParticleShaderEnum.additive, true, 1.0f, true);
		sparkles.particleEmitter.useWorldSpace = false;
		return sparkles;
	}
}
