/// <summary>
/// Whether the radial item menu is shown on the enemy panel. Reset means "not chosen yet", so the
/// setting falls back to the default when a profile is loaded.
/// </summary>
public enum RadialModeEnum
{
    Reset,
    Enabled,
    Disabled
}
