/// <summary>
/// The witch's reflex potion (ReflexPotionItem), 25 gold a run.
/// </summary>
public class Witch_Reflex : Witch_Potion
{
    public Witch_Reflex()
        : base(new ReflexPotionItem(), 25)
    {
    }
}
