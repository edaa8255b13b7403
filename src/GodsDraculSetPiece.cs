/// <summary>
/// A hidden shrine of Dracul (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsDraculSetPiece : GodShrineSetPiece
{
    public GodsDraculSetPiece()
        : base("DungeonSign_GodsDraculSetPiece", typeof(FindDraculEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new NecroTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodDracul();
    }
}
