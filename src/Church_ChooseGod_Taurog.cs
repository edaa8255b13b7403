/// <summary>
/// Preparation: GodTaurog's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Taurog : ChooseGodSlot
{
    public Church_ChooseGod_Taurog()
        : base("Church_ChooseGod_Taurog", 6, typeof(GodTaurog))
    {
    }
}
