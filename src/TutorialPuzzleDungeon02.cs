/// <summary>
/// Builds the second tutorial puzzle level the same way as the first, with its own generator and
/// TutorialPuzzle02Handler. When pickups are finalised it places one health potion, a MeatMan, a
/// level 2 Vampire, two Goblins, a Warlock, a Golem and the level 3 boss.
/// </summary>
public class TutorialPuzzleDungeon02 : PuzzleDungeonBase {

    public TutorialPuzzleDungeon02() {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        // PuzzleDungeonBase's build runs first, then this level's own layout.
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new TutorialPuzzleGenerator02(), new DungeonTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new TutorialPuzzle02Handler());
    }

    protected override void FinalisePickups() {
        TextManager tm = TextManager.getTextManager();

        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(3, 0), new HealthPotionItem()));

        // The enemies form pairs in columns 0, 2 and 4, each pair covering rows 2 and 3.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(MeatMan), 1, myGrid, new GridPos(0, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Vampire), 2, myGrid, new GridPos(0, 2)));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(2, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(2, 2)));

        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(4, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Golem), 1, myGrid, new GridPos(4, 2)));

        // The boss takes bossLevel, which is 3 here, at (2, 4).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialPuzzleBoss02), bossLevel, myGrid, new GridPos(2, 4)));

        base.FinalisePickups();
    }
}
