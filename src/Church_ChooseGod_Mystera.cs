/// <summary>
/// Preparation: GodMysteraAnnur's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Mystera : ChooseGodSlot
{
    public Church_ChooseGod_Mystera()
        : base("Church_ChooseGod_Mystera", 5, typeof(GodMysteraAnnur))
    {
    }
}
