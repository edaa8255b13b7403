/// <summary>
/// The witch's health potion (HealthPotionItem), 10 gold a run.
/// </summary>
public class Witch_Health : Witch_Potion
{
    public Witch_Health()
        : base(new HealthPotionItem(), 10)
    {
    }
}
