/// <summary>
/// A hidden shrine of Tikki Tooki (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsTikkiTookiSetPiece02 : GodShrineSetPiece
{
    public GodsTikkiTookiSetPiece02()
        : base("DungeonSign_GodsTikkiTookiSetPiece02", typeof(FindTikkiTookiEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new SwampTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodTikkiTooki();
    }
}
