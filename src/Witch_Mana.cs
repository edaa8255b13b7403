/// <summary>
/// The witch's mana potion (ManaPotionItem), 10 gold a run.
/// </summary>
public class Witch_Mana : Witch_Potion
{
    public Witch_Mana()
        : base(new ManaPotionItem(), 10)
    {
    }
}
