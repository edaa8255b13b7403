/// <summary>
/// A hidden shrine of Taurog (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsTaurogSetPiece : GodShrineSetPiece
{
    public GodsTaurogSetPiece()
        : base("DungeonSign_GodsTaurogSetPiece", typeof(FindTaurogEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new DungeonPainTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodTaurog();
    }
}
