/// <summary>
/// Defines single puzzles, each pairing one tutorial dungeon with a fixed class and the human race,
/// and packs that list those puzzles in order under a localised name. Single puzzles fill dungeon,
/// classChoice and raceChoice, while packs fill puzzles instead, so the same PuzzleBase fields
/// serve both roles. StartPuzzles holds the five start puzzles for 300, TutorialPuzzles the four
/// tutorial puzzles for 0, and TestPuzzles the first two start puzzles with reward left at its base
/// value.
/// </summary>
public class StartPuzzle01 : PuzzleBase
{
    public StartPuzzle01()
        :
        base()
    {
        // Each single puzzle creates its own dungeon instance in its constructor, so building a
        // pack constructs every member dungeon up front.
        dungeon = new TutorialPuzzleDungeon01();
        // The first start puzzle uses the tutorial fighter, and the fifth switches to the regular
        // ClassFighter.
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Start01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start01_Description");
    }
}
/// <summary>
/// The second start puzzle pairs the priest class with its own dungeon and the human race.
/// </summary>
public class StartPuzzle02 : PuzzleBase
{
    public StartPuzzle02()
        :
        base()
    {
        dungeon = new TutorialPuzzleDungeon02();
        classChoice = typeof(ClassPriest);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Start02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start02_Description");
    }
}
/// <summary>
/// The third start puzzle pairs the thief class with the human race.
/// </summary>
public class StartPuzzle03 : PuzzleBase
{
    public StartPuzzle03()
        :
        base()
    {
        dungeon = new TutorialPuzzleDungeon03();
        classChoice = typeof(ClassThief);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Start03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start03_Description");
    }
}
/// <summary>
/// The fourth start puzzle pairs the wizard class with the human race.
/// </summary>
public class StartPuzzle04 : PuzzleBase
{
    public StartPuzzle04()
        :
        base()
    {
        dungeon = new TutorialPuzzleDungeon04();
        classChoice = typeof(ClassWizard);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Start04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start04_Description");
    }
}
/// <summary>
/// The fifth start puzzle goes back to a fighter, now ClassFighter rather than the tutorial class.
/// </summary>
public class StartPuzzle05 : PuzzleBase
{
    public StartPuzzle05()
        :
        base()
    {
        dungeon = new TutorialPuzzleDungeon05();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Start05_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Start05_Description");
    }
}
/// <summary>
/// Pack of the five start puzzles, in play order 01 to 05.
/// </summary>
public class StartPuzzles : PuzzleBase
{
    public StartPuzzles()
        :
        base()
    {
        puzzles.Add(new StartPuzzle01());
        puzzles.Add(new StartPuzzle02());
        puzzles.Add(new StartPuzzle03());
        puzzles.Add(new StartPuzzle04());
        puzzles.Add(new StartPuzzle05());
        name = TextManager.getTextManager().GetText("Puzzle_StartPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_StartPack_Description");
        reward = 300;
    }
}
/// <summary>
/// This pack builds its own new instances of the first two start puzzles under dump name keys. It
/// sets no reward, so reward keeps whatever PuzzleBase gives it.
/// </summary>
public class TestPuzzles : PuzzleBase
{
    public TestPuzzles()
        :
        base()
    {
        puzzles.Add(new StartPuzzle01());
        puzzles.Add(new StartPuzzle02());
        
        name = TextManager.getTextManager().GetText("Puzzle_Dump_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Dump_Description");
    }
}
/// <summary>
/// Tutorial puzzles 01 to 03 all use ClassTutorialFighter with the human race.
/// </summary>
public class TutorialPuzzle01 : PuzzleBase
{
    public TutorialPuzzle01()
        :
        base()
    {
        dungeon = new TutorialDungeon01();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial01_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial01_Description");
    }
}
public class TutorialPuzzle02 : PuzzleBase
{
    public TutorialPuzzle02()
        :
        base()
    {
        dungeon = new TutorialDungeon02();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial02_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial02_Description");
    }
}
public class TutorialPuzzle03 : PuzzleBase
{
    public TutorialPuzzle03()
        :
        base()
    {
        dungeon = new TutorialDungeon03();
        classChoice = typeof(ClassTutorialFighter);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial03_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial03_Description");
    }
}
public class TutorialPuzzle04 : PuzzleBase
{
    public TutorialPuzzle04()
        :
        base()
    {
        // This is the only tutorial puzzle using the regular ClassFighter.
        dungeon = new TutorialDungeon04();
        classChoice = typeof(ClassFighter);
        raceChoice = typeof(RaceHuman);
        
        name = TextManager.getTextManager().GetText("Puzzle_Tutorial04_Name");
        description = TextManager.getTextManager().GetText("Puzzle_Tutorial04_Description");
    }
}
/// <summary>
/// Pack of the four tutorial puzzles, added in order 01 to 04.
/// </summary>
public class TutorialPuzzles : PuzzleBase
{
    public TutorialPuzzles()
        :
        base()
    {
        puzzles.Add(new TutorialPuzzle01());
        puzzles.Add(new TutorialPuzzle02());
        puzzles.Add(new TutorialPuzzle03());
        puzzles.Add(new TutorialPuzzle04());
        name = TextManager.getTextManager().GetText("Puzzle_TutorialPack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_TutorialPack_Description");
        // The reward is set explicitly to zero, unlike the 300 of the start and Sokoban packs.
        reward = 0;
    }
}
