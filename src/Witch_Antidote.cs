/// <summary>
/// The witch's antidote potion (AntidotePotionItem), 15 gold a run.
/// </summary>
public class Witch_Antidote : Witch_Potion
{
    public Witch_Antidote()
        : base(new AntidotePotionItem(), 15)
    {
    }
}
