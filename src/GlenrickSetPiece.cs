/// <summary>
/// Builds a fixed level from GlenrickGenerator with DungeonPainTileset, registers a
/// GlenrickSubDungeonHandler, and adds a level 6 Glenrick at (3, 1) before the base finalisation.
/// </summary>
public class GlenrickSetPiece : DungeonBuilderBase {

    public GlenrickSetPiece() {

    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new GlenrickGenerator(), new DungeonPainTileset(), _isRoot);
        EventManager.AddHandler(new GlenrickSubDungeonHandler());
    }

    protected override void FinalisePickups() {
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Glenrick), 6, myGrid, new GridPos(3, 1)));
        base.FinalisePickups();
    }
}
