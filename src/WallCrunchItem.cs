/// <summary>
/// Three charges; each use crunches every wall next to the player (WallRemoveEvent).
/// </summary>
public class WallCrunchItem : InventoryItem
{
    public WallCrunchItem()
        : base(5, 15, TextManager.getTextManager().GetText("InvItemName_WallCrunch"), "textures/Bang", InventoryItemType.Physical | InventoryItemType.Usable)
    {
        itemType |= InventoryItemType.Lockerable;
        description = TextManager.getTextManager().GetText("InvItemDescription_WallCrunch");
        explanation = TextManager.getTextManager().GetText("InvItemExplanation_WallCrunch");
        SetAllSpriteNumbers(25661);
        Charges = 3;
        ConvertPerCharge = true;
        valuePerCharge = 5;
        usable = true;
        useType = InventoryItemUseInfo.Player | InventoryItemUseInfo.Instant;
    }

    /// <summary>
    /// Removes walls around the player, plays the break sound, spends one charge with its value,
    /// and queues the item's own removal once the charges run out.
    /// </summary>
    public override void UseItem()
    {
        GridLevel level = GameManager.gridManager.CurrentGrid;
        int px = GameManager.player.GridPosX;
        int py = GameManager.player.GridPosY;
        // Scans the 3 by 3 block around the player, including the player's own tile, and InBounds
        // drops positions off the grid, e.g. at (0, 0) only four tiles are checked.
        for (int x = px - 1; x <= px + 1; x++)
        {
            for (int y = py - 1; y <= py + 1; y++)
            {
                if (level.InBounds(new GridPos(x, y)) && level.IsWall(x, y))
                {
                    // Queues one removal event per wall found, so several walls break from a
                    // single use.
                    EventManager.AddEvent(new WallRemoveEvent(level, new GridPos(x, y)));
                }
            }
        }
        // The sound plays once per use, even when no wall was next to the player.
        EventManager.AddEvent(new AudioWallBreakEvent(0.01f, false));
        Charges--;
        // The value falls by 5 for each charge spent and is floored at 0.
        Value -= valuePerCharge;
        if (Value < 0)
        {
            Value = 0;
        }
        // After the third use Charges reaches 0 and the removal is queued, and base.UseItem still
        // runs afterwards.
        if (Charges <= 0)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(owner, this));
        }
        base.UseItem();
    }
}
