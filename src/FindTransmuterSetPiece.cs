/// <summary>
/// The transmuter's hidden study in the forest: finding it is the quest.
/// </summary>
public class FindTransmuterSetPiece : DungeonBuilderBase
{
    public FindTransmuterSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new ForestTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_FindTransmuterSetPiece") }, new GridPos(1, 5));
        // Stepping on the trigger tells the quest handlers the set piece was found.
        AddItemEvent(typeof(QuestTriggerSpawnEvent), new object[] { typeof(SetPieceFoundEvent), "textures/Blank" }, new GridPos(3, 3));
        base.FinalisePickups();
    }
}
