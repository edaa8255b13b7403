/// <summary>
/// A pickup the player interacts with through a panel instead of taking it on the spot (altars,
/// stairs, exits, shops, signposts, trophies, quest points). It raises no pickup event itself;
/// CreateInfoPanel gives the panel to show when the player stands on it. Interactions sort behind
/// plain pickups on a block.
/// </summary>
public class PickupInteraction : PickupBase
{
    public PickupInteraction()
        : base()
    {
    }

    public override int SortPriority { get { return 10; } }

    public virtual InfoPanelBase CreateInfoPanel()
    {
        return PickupInfoPanel.CreateNew(this);
    }

    /// <summary>
    /// The level's special tile when its tileset has one, otherwise the given sprite number.
    /// </summary>
    protected void SetTileGraphic(GridLevel _level, CustomTileGraphic _tile, int _fallbackSpriteNumber)
    {
        SpriteBase tile = null;
        if (_level != null && _level.Tileset != null)
            tile = _level.Tileset.GetCustomTile(_tile);
        if (tile != null)
            SetGraphic(tile);
        else
            SetGraphic(_fallbackSpriteNumber);
    }
}
