/// <summary>
/// The witch's crushing potion (CrushingPotionItem), 25 gold a run.
/// </summary>
public class Witch_Crush : Witch_Potion
{
    public Witch_Crush()
        : base(new CrushingPotionItem(), 25)
    {
    }
}
