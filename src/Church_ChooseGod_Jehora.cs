/// <summary>
/// Preparation: GodJehoraJeheyu's altar is sure to be in the dungeon.
/// </summary>
public class Church_ChooseGod_Jehora : ChooseGodSlot
{
    public Church_ChooseGod_Jehora()
        : base("Church_ChooseGod_Jehora", 4, typeof(GodJehoraJeheyu))
    {
    }
}
