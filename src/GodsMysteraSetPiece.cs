/// <summary>
/// A hidden shrine of Mystera Annur (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsMysteraSetPiece : GodShrineSetPiece
{
    public GodsMysteraSetPiece()
        : base("DungeonSign_GodsMysteraSetPiece", typeof(FindMysteraEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new EgyptDeepTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodMysteraAnnur();
    }
}
