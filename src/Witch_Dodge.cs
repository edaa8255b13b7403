/// <summary>
/// The witch's dodge potion (DodgePotionItem), 25 gold a run.
/// </summary>
public class Witch_Dodge : Witch_Potion
{
    public Witch_Dodge()
        : base(new DodgePotionItem(), 25)
    {
    }
}
