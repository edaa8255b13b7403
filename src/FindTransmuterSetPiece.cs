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
        // Peaceful: talking to it is the find (as in FindChemistSetPiece).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TransmuterFindPacifist), 1, myGrid, new GridPos(3, 3)));
        base.FinalisePickups();
    }
}
