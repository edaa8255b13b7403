/// <summary>
/// A hidden shrine of Jehora Jeheyu (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsJehoraSetPiece : GodShrineSetPiece
{
    public GodsJehoraSetPiece()
        : base("DungeonSign_GodsJehoraSetPiece", typeof(FindJehoraEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new EgyptTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodJehoraJeheyu();
    }
}
