/// <summary>
/// Enchanted items (relics such as the amulets and orbs) shine through the fog: when one is put on
/// a level a glow is placed over it, seen even where the level is unexplored; stepping on the tile
/// takes the glow away.
/// </summary>
public class EnchantmentHandler : GameEventHandler
{
    public EnchantmentHandler() : base(5)
    {
        typeList.Add(typeof(ItemSpawnEvent));
    }

    public virtual void ProcessGameEvent(ItemSpawnEvent _event)
    {
        if (_event.item == null || _event.parentLevel == null || _event.gridX < 0)
            return;
        if ((_event.item.ItemType & InventoryItemType.EnchantedItem) == 0)
            return;
        EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel, new GridPos(_event.gridX, _event.gridY), true));
    }
}
