/// <summary>
/// A hidden shrine of the Pactmaker (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsPactmakerSetPiece : GodShrineSetPiece
{
    public GodsPactmakerSetPiece()
        : base("DungeonSign_GodsPactmakerSetPiece", typeof(FindPactmakerEvent))
    {
    }

    protected override Tileset CreateTileset()
    {
        return new DungeonDampTileset();
    }

    protected override GodBase CreateGod()
    {
        return new GodPactmaker();
    }
}
