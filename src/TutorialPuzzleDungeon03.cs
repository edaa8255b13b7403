/// <summary>
/// Builds the third tutorial puzzle level with its own generator and TutorialPuzzle03Handler after
/// the base build. When pickups are finalised it places a FirstStrikeGlyph at (1, 1) and six
/// enemies straight down column 1 below it.
/// </summary>
public class TutorialPuzzleDungeon03 : PuzzleDungeonBase {

    public TutorialPuzzleDungeon03() {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new TutorialPuzzleGenerator03(), new DungeonTileset(), _isRoot);
        // Reveal must follow BuildLevel so that the grid it reveals exists.
        RevealGrid();

        EventManager.AddHandler(new TutorialPuzzle03Handler());
    }

    protected override void FinalisePickups() {
        TextManager tm = TextManager.getTextManager();

        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(1, 1), new FirstStrikeGlyph()));

        // The five level 1 enemies fill column 1 from row 2 to row 6 in order.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goat), 1, myGrid, new GridPos(1, 2)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Serpent), 1, myGrid, new GridPos(1, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Zombie), 1, myGrid, new GridPos(1, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(1, 5)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Warlock), 1, myGrid, new GridPos(1, 6)));

        // The boss closes the column at row 7, using bossLevel 2.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialPuzzleBoss03), bossLevel, myGrid, new GridPos(1, 7)));

        base.FinalisePickups();
    }
}
