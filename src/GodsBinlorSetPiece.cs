/// <summary>
/// A hidden shrine of Binlor (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsBinlorSetPiece : GodShrineSetPiece
{
    public GodsBinlorSetPiece()
        : base("DungeonSign_GodsBinlorSetPiece", typeof(FindBinlorEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new DeepCaveTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodBinlor();
    }
}
