/// <summary>
/// The way out of the dungeon, at the player's starting block. Stepping on it offers to leave
/// (DungeonExitPanel, whose button raises DungeonExitEvent).
/// </summary>
public class DungeonExitInteraction : PickupInteraction
{
    public DungeonExitInteraction(GridLevel _level)
        : base()
    {
        SetTileGraphic(_level, CustomTileGraphic.StairsUp, (int)SpriteNumberBase.DUNGEON_ELEMENT_SHEET1 + 1);
    }

    public override InfoPanelBase CreateInfoPanel()
    {
        return DungeonExitPanel.CreateNew(this);
    }
}
