/// <summary>
/// The tinker's hidden workshop, behind a secret wall: finding it is the quest.
/// </summary>
public class FindTinkerSetPiece : DungeonBuilderBase
{
    public FindTinkerSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new DungeonDampTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_FindTinkerSetPiece") }, new GridPos(1, 5));
        // Stepping on the trigger tells the quest handlers the set piece was found.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(SetPieceFoundEvent), "textures/Blank" }, new GridPos(3, 3));
        base.FinalisePickups();
    }
}
