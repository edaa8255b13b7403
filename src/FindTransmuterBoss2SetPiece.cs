/// <summary>
/// A guarded chamber: an ice troll of level 7 at (3, 4) carries the heart the transmuter wants; it drops
/// the heart when killed (the item quest completes when the heart is brought home).
/// </summary>
public class FindTransmuterBoss2SetPiece : DungeonBuilderBase
{
    public FindTransmuterBoss2SetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new IceCaveTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(IceTroll), 7, myGrid, new GridPos(3, 4), new TransmuterIceHeartItem()));
        base.FinalisePickups();
    }
}
