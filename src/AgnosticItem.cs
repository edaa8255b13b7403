/// <summary>
/// Carried, it spares the player a god's punishment for smashing altars (GodHandler checks for it).
/// </summary>
public class AgnosticItem : InventoryItem
{
    public AgnosticItem()
        : base(5, 25, TextManager.getTextManager().GetText("InvItemName_Agnostic"), "textures/Bang", InventoryItemType.Physical)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_Agnostic");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_Agnostic");
        SetAllSpriteNumbers(25642);
    }
}
