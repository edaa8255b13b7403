/// <summary>
/// A guarded chamber: a rock troll of level 8 at (3, 4) carries the heart the transmuter wants; it drops
/// the heart when killed (the item quest completes when the heart is brought home).
/// </summary>
public class FindTransmuterBoss3SetPiece : DungeonBuilderBase
{
    public FindTransmuterBoss3SetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new DeepCaveTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(RockTroll), 8, myGrid, new GridPos(3, 4), new TransmuterRockHeartItem()));
        base.FinalisePickups();
    }
}
