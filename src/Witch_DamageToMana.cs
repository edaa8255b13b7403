/// <summary>
/// The witch's damage to mana potion (DamageToManaPotionItem), 25 gold a run.
/// </summary>
public class Witch_DamageToMana : Witch_Potion
{
    public Witch_DamageToMana()
        : base(new DamageToManaPotionItem(), 25)
    {
    }
}
