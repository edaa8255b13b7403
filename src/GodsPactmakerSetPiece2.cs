/// <summary>
/// A hidden shrine of the Pactmaker (ShrineSetPieceGenerator): the god's altar at (3, 4) and the quest
/// trigger in front of it.
/// </summary>
public class GodsPactmakerSetPiece2 : DungeonBuilderBase
{
    public GodsPactmakerSetPiece2()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new DungeonDampTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_GodsPactmakerSetPiece2") }, new GridPos(1, 5));
        // Stepping on the trigger tells the quest handlers the set piece was found.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(SetPieceFoundEvent), "textures/Blank" }, new GridPos(3, 3));
        AddItemEvent(typeof(AltarSpawnEvent), new object[] { new GodPactmaker() }, new GridPos(3, 4));
        base.FinalisePickups();
    }
}
