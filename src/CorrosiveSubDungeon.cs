/// <summary>
/// Builds an oasis-style level with SwampRuinTileset and, when pickups are finalised, adds six
/// level 11 AcidPlants before the base finalisation.
/// </summary>
public class CorrosiveSubDungeon : DungeonBuilderBase {

    public CorrosiveSubDungeon() {
        
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new OasisGenerator(4, 5, 5, 2, 2, false, 4), new SwampRuinTileset(), _isRoot);
    }

    protected override void FinalisePickups() {
        // The five plain plants plus the one added below make six in all. Each is given a
        // default-constructed GridPos rather than a set position.
        for (int i = 0; i < 5; i++) {
            EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 11, myGrid, new GridPos()));
        }

        //this one holds the CorrosiveStickItem
        EventManager.AddEvent(new EnemySpawnEvent(typeof(AcidPlant), 11, myGrid, new GridPos(), new CorrosiveStickItem()));
        
        base.FinalisePickups();
    }
}
