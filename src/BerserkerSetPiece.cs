/// <summary>
/// Builds an open-area level with DungeonTileset, then finalises pickups by adding three gold
/// events and a level 10 BerserkerBoss before the base finalisation.
/// </summary>
public class BerserkerSetPiece : DungeonBuilderBase {

    public BerserkerSetPiece() {

    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.BuildLevel(_gridManager, new OpenAreaGenerator(4, 5, 5, 2, 2, false), new DungeonTileset(), _isRoot);
    }

    protected override void FinalisePickups() {

        // The gold events receive this chooser instead of a fixed amount; its options are 1, 2 and
        // 3, tagged RandomType.GoldPickupAmount.
        Chooser numGoldChooser = new Chooser(new object[] { 1, 2, 3 },  true, RandomType.GoldPickupAmount);

        AddMultipleItemEvents(3, typeof(GoldSpawnEvent), new object[] { numGoldChooser });
        // The boss position is drawn through RandomType.EnemyPlacement, and a SensationStoneItem
        // is passed with the spawn.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(BerserkerBoss), 10, myGrid, myGrid.GetRandomClearGridPos(1, RandomType.EnemyPlacement), new SensationStoneItem()));

        base.FinalisePickups();
    }
}
