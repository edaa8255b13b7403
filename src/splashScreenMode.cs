/// <summary>
/// Pages of the old splash panel.
/// </summary>
public enum splashScreenMode
{
	entry,
	login,
	login_choice,
	profile_choose,
	profile_create
}
