/// <summary>
/// The witch's mana fortitude potion (ManaFortitudePotionItem), 15 gold a run.
/// </summary>
public class Witch_Fortitude : Witch_Potion
{
    public Witch_Fortitude()
        : base(new ManaFortitudePotionItem(), 15)
    {
    }
}
