/// <summary>
/// Stairs to destPos on another level. The handler puts a pair down, the way down and the way
/// back up (stairGraphic StairsUp). Secret stairs lead to a secret region.
/// </summary>
public class DungeonStairsInteraction : PickupInteraction
{
    public GridLevel destination;
    public GridPos destPos;
    public CustomTileGraphic stairGraphic;
    public bool isSecret;

    public DungeonStairsInteraction(GridLevel _level, GridLevel _destination, GridPos _destPos)
        : this(_level, _destination, _destPos, CustomTileGraphic.StairsDown)
    {
    }

    public DungeonStairsInteraction(GridLevel _level, GridLevel _destination, GridPos _destPos, CustomTileGraphic _stairGraphic)
        : base()
    {
        destination = _destination;
        destPos = _destPos;
        stairGraphic = _stairGraphic;
        isSecret = false;
        int fallback = (int)SpriteNumberBase.DUNGEON_ELEMENT_SHEET1 + (_stairGraphic == CustomTileGraphic.StairsUp ? 1 : 0);
        SetTileGraphic(_level, _stairGraphic, fallback);
    }

    public override InfoPanelBase CreateInfoPanel()
    {
        return DungeonStairsPanel.CreateNew(this);
    }
}
