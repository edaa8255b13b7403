/// <summary>
/// The witch's strength potion (StrengthPotionItem), 25 gold a run.
/// </summary>
public class Witch_Strength : Witch_Potion
{
    public Witch_Strength()
        : base(new StrengthPotionItem(), 25)
    {
    }
}
