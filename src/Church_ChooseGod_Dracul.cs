/// <summary>
/// Preparation: GodDracul's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Dracul : ChooseGodSlot
{
    public Church_ChooseGod_Dracul()
        : base("Church_ChooseGod_Dracul", 1, typeof(GodDracul))
    {
    }
}
