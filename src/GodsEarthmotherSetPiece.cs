/// <summary>
/// A hidden shrine of the Earthmother (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsEarthmotherSetPiece : GodShrineSetPiece
{
    public GodsEarthmotherSetPiece()
        : base("DungeonSign_GodsEarthmotherSetPiece", typeof(FindEarthmotherEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new SwampRuinTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodEarthmother();
    }
}
