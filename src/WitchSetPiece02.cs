/// <summary>
/// The witch's hut on the tundra: finding it is the quest.
/// </summary>
public class WitchSetPiece02 : DungeonBuilderBase
{
    public WitchSetPiece02()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new IceCaveTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        AddItemEvent(typeof(SignpostSpawnEvent), new object[] { TextManager.getTextManager().GetText("DungeonSign_WitchSetPiece02") }, new GridPos(1, 5));
        // Peaceful: talking to it is the find (as in FindChemistSetPiece).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(WitchFindPacifist), 1, myGrid, new GridPos(3, 3)));
        base.FinalisePickups();
    }
}
