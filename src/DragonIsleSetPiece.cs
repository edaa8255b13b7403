/// <summary>
/// The dragon's hoard on the isle: a dragon spawn of level 8 guards a heap of gold.
/// </summary>
public class DragonIsleSetPiece : DungeonBuilderBase
{
    public DragonIsleSetPiece()
    {
    }

    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        BuildLevel(_gridManager, new ShrineSetPieceGenerator(), new ForestTileset(), _isRoot);
    }

    protected override void FinalisePickups()
    {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(DragonSpawn), 8, myGrid, new GridPos(3, 4), null));
        AddMultipleItemEvents(4, typeof(GoldSpawnEvent), new object[] { new Chooser(new object[] { 2, 3, 4 }, true, RandomType.GoldPickupAmount) });
        base.FinalisePickups();
    }
}
