/// <summary>
/// A guarded chamber: a golem of level 6 at (3, 4) carries the heart the transmuter wants; it drops
/// the heart when killed (the item quest completes when the heart is brought home).
/// </summary>
public class FindTransmuterBoss1SetPiece : DungeonBuilderBase
{
    public FindTransmuterBoss1SetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new CaveTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 6, myGrid, new GridPos(3, 4), new TransmuterStoneHeartItem()));
        base.FinalisePickups();
    }
}
