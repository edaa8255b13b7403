/// <summary>
/// Builds the fourth tutorial puzzle level: after the base build it adds a NullWizardEvent, then
/// builds the layout, reveals it and registers TutorialPuzzle04Handler. When pickups are finalised
/// it places a KnockBackGlyph and a SwapGlyph, three mana potions, an attack pickup, five
/// NonResistGoats and the level 2 boss.
/// </summary>
public class TutorialPuzzleDungeon04 : PuzzleDungeonBase {

    public TutorialPuzzleDungeon04() {
        bossLevel = 2;
    }

    public override void Build(GridManager _gridManager, bool _isRoot) {
        base.Build(_gridManager, _isRoot);

        // The event is added before BuildLevel, between the base build and level generation.
        EventManager.AddEvent(new NullWizardEvent());

        base.BuildLevel(_gridManager, new TutorialPuzzleGenerator04(), new DungeonTileset(), _isRoot);
        RevealGrid();

        EventManager.AddHandler(new TutorialPuzzle04Handler());
    }

    protected override void FinalisePickups() {
        TextManager tm = TextManager.getTextManager();

        InventoryItem glyph01 = new KnockBackGlyph();
        // Only this glyph gets a ConversionValue of -1; the SwapGlyph below keeps its default.
        glyph01.ConversionValue = -1;
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(6, 7), glyph01));

        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(6, 1), new SwapGlyph()));

        // The three potions fill row 7 from x 3 to 5, next to the glyph at (6, 7).
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(3, 7), new ManaPotionItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(4, 7), new ManaPotionItem()));
        EventManager.AddEvent(new ItemSpawnEvent(myGrid, new GridPos(5, 7), new ManaPotionItem()));

        // The attack pickup goes through AddItemEvent with an empty argument array.
        AddItemEvent(typeof(AttackSpawnEvent), new object[] { }, new GridPos(5, 4));

        // The five goats are all level 1 and sit at fixed tiles.
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(2, 1)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(3, 3)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(0, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(1, 4)));
        EventManager.AddEvent(new EnemySpawnEvent(typeof(NonResistGoat), 1, myGrid, new GridPos(6, 6)));

        // The boss at (6, 2) sits just below the SwapGlyph at (6, 1).
        EventManager.AddEvent(new EnemySpawnEvent(typeof(TutorialPuzzleBoss04), bossLevel, myGrid, new GridPos(6, 2)));

        base.FinalisePickups();
    }
}
