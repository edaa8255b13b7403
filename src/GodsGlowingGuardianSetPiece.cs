/// <summary>
/// A hidden shrine of the Glowing Guardian (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsGlowingGuardianSetPiece : GodShrineSetPiece
{
    public GodsGlowingGuardianSetPiece()
        : base("DungeonSign_GodsGlowingGuardianSetPiece", typeof(FindGlowingGuardianEndEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new IceCaveTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodGlowingGuardian();
    }
}
