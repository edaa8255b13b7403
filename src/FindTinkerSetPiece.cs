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
        // Peaceful: talking to it is the find (as in FindChemistSetPiece).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TinkerFindPacifist), 1, myGrid, new GridPos(3, 3)));
        base.FinalisePickups();
    }
}
