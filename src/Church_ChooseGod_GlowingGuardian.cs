/// <summary>
/// Preparation: GodGlowingGuardian's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_GlowingGuardian : ChooseGodSlot
{
    public Church_ChooseGod_GlowingGuardian()
        : base("Church_ChooseGod_GlowingGuardian", 3, typeof(GodGlowingGuardian))
    {
    }
}
