/// <summary>
/// Screen side the advisor's hand slides in from.
/// </summary>
public enum AdvisorHandAppearanceEnum
{
	left,
	right
}
