/// <summary>
/// How the rendered screen is scaled. Reset marks a setting not yet chosen.
/// </summary>
public enum FilterModeEnum
{
	Reset,
	Point,
	Bilinear,
	Shader
}
