/// <summary>
/// A lesser Yendor amulet: used once for 25 experience.
/// </summary>
public class CrackedYendorAmuletItem : InventoryItem
{
    /// <summary>
    /// The constructor gives InventoryItem 20, 40, the name from the string table and the enchanted
    /// item type, then sets the text, the look and the menu use.
    /// </summary>
    public CrackedYendorAmuletItem()
        : base(20, 40, TextManager.getTextManager().GetText("InvItemName_CrackedYendorAmulet"), "textures/Bang", InventoryItemType.EnchantedItem)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_CrackedYendorAmulet");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_CrackedYendorAmulet");
        hueShift = 0.4f;
        SetAllSpriteNumbers(9217);
        usable = true;
        useType = InventoryItemUseInfo.GotoMenu;
    }

    public override void UseItem()
    {
        // Experience goes through a queued event rather than being added directly.
        EventManager.AddEvent(new ExperienceEvent(GameManager.player, null, 25));
        // The amulet is dropped before base.UseItem runs, so it can be used only once.
        GameManager.player.Inventory.RemoveItem(this);
        base.UseItem();
    }
}
