/// <summary>
/// Blend modes for particle materials.
/// </summary>
public enum ParticleShaderEnum
{
	additive,
	additive_soft,
	alpha_blended,
	multiply_double
}
