/// <summary>
/// Builds the first tutorial puzzle level: PuzzleDungeonBase's build runs, then a fixed layout with
/// DungeonTileset, a full reveal and a TutorialPuzzle01Handler. When pickups are finalised it
/// places two health potions, a spoon, five level 1 MeatMen and the level 2 tutorial boss at fixed
/// tiles.
/// </summary>
public class TutorialPuzzleDungeon01 : PuzzleDungeonBase {

    public TutorialPuzzleDungeon01() {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        // The base build runs before BuildLevel, so whatever it sets up is already in place when
        // the level is generated.
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new TutorialPuzzleGenerator01(), new DungeonTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new TutorialPuzzle01Handler());
    }

    protected override void FinalisePickups() {
        TextManager tm = TextManager.getTextManager();

        // The two potions sit side by side at (3, 0) and (4, 0), and the spoon is apart at (0, 3).
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(3, 0), new HealthPotionItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 0), new HealthPotionItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(0, 3), new SpoonItem()));

        // The five MeatMen fill (2, 0), (4, 1) and a row at y 4 from x 0 to 2.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(2, 0)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(4, 1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(0, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(1, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(2, 4)));

        // The boss takes bossLevel, which the constructor set to 2.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialPuzzleBoss01), bossLevel, myGrid, new GridPos(0, 2)));

        base.FinalisePickups();
    }
}
