/// <summary>
/// Used once: every enemy on the current level is slowed (SlowedEffect) until it is next hit.
/// </summary>
public class SlowOrbItem : InventoryItem
{
    public SlowOrbItem()
        : base(10, 25, TextManager.getTextManager().GetText("InvItemName_SlowOrb"), "textures/Bang", InventoryItemType.Magical | InventoryItemType.Usable | InventoryItemType.Consumable)
    {
        description = TextManager.getTextManager().GetText("InvItemDescription_SlowOrb");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_SlowOrb");
        hueShift = 0.6f;
        SetAllSpriteNumbers(19463);
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    /// <summary>
    /// Queues the item's removal from its owner, then slows each enemy on the current grid that is
    /// not already slowed. It then queues the buff sound and finishes through the base UseItem.
    /// </summary>
    public override void UseItem()
    {
        EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        GridLevel level = GameManager.gridManager.CurrentGrid;
        for (int x = 0; x < level.xBlocks; x++)
        {
            for (int y = 0; y < level.yBlocks; y++)
            {
                EnemyBase enemy = level.GetEnemy(x, y);
                // A null from GetEnemy is skipped; the CheckEffect test keeps a second
                // SlowedEffect off an enemy that already has one.
                if (enemy != null && !enemy.Effects.CheckEffect(typeof(SlowedEffect)))
                {
                    enemy.Effects.AddEffect(typeof(SlowedEffect));
                }
            }
        }
        EventManager.AddEvent(new AudioBuffEvent(0f));
        base.UseItem();
    }
}
