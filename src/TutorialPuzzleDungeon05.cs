/// <summary>
/// Builds the fifth tutorial puzzle level with its own generator and TutorialPuzzle05Handler after
/// the base build. When pickups are finalised it places a PetrifyGlyph, a GooBlob, a level 2
/// PuzzleGorgon01, three Goblins along row 0 and the level 3 boss.
/// </summary>
public class TutorialPuzzleDungeon05 : PuzzleDungeonBase {

    public TutorialPuzzleDungeon05() {
        bossLevel = 3;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);

        base.BuildLevel(_gridManager, new TutorialPuzzleGenerator05(), new DungeonTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new TutorialPuzzle05Handler());
    }

    protected override void FinalisePickups() {
        TextManager tm = TextManager.getTextManager();

        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(3, 4), new PetrifyGlyph()));

        // The GooBlob at (2, 3) and the gorgon at (0, 3) share row 3.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(GooBlob), 1, myGrid, new GridPos(2, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(PuzzleGorgon01), 2, myGrid, new GridPos(0, 3)));

        // Row 0 holds Goblins at x 0, 1 and 3; the last of them is level 2.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(0, 0)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 1, myGrid, new GridPos(1, 0)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(Goblin), 2, myGrid, new GridPos(3, 0)));

        // The boss at (4, 0) ends row 0 and uses bossLevel 3.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialPuzzleBoss05), bossLevel, myGrid, new GridPos(4, 0)));

        base.FinalisePickups();
    }
}
