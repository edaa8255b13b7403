/// <summary>
/// An item let go over a slice of the ring on a wall or a shop. An item that acts on that tile is
/// used and the tile clicked, so the click handler it arms does its work there: the wall blast
/// glyph and the transmutation seal on a wall, the translocation seal on a shop. Any other item
/// is refused.
/// </summary>
public class FireItemAtGridHandler : GameEventHandler
{
    public FireItemAtGridHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(FireItemAtGridEvent));
    }

    public virtual void ProcessGameEvent(FireItemAtGridEvent _event)
    {
        InventoryItem item = _event.item;
        bool onWall = GameManager.gridManager.CurrentGrid.IsWall(_event.gridPos.x, _event.gridPos.y);
        if (onWall ? !(item is WallBlastGlyph || item is TransmutationSealItem) : !(item is TranslocationSealItem))
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
            return;
        }

        item.UseItem();
        EventManager.AddEvent(new MouseOverGridEvent(_event.gridPos, true));
        EventManager.AddEvent(new GridClickEvent(_event.gridPos, true));
    }
}
