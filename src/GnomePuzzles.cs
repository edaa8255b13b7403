using System;

/// <summary>
/// Puzzle pack opened by finding Gnome: the advanced puzzle dungeons, each with its own class, played
/// as a gnome. Solving all pays 250.
/// </summary>
public class GnomePuzzles : PuzzleBase
{
    public GnomePuzzles()
        : base()
    {
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon01(), typeof(ClassTinker), "Puzzle_Gnome01"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon02(), typeof(ClassWizard), "Puzzle_Gnome02"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon03(), typeof(ClassPriest), "Puzzle_Gnome03"));
        puzzles.Add(MakePuzzle(new AdvancedPuzzleDungeon04(), typeof(ClassThief), "Puzzle_Gnome04"));
        name = TextManager.getTextManager().GetText("Puzzle_GnomePack_Name");
        description = TextManager.getTextManager().GetText("Puzzle_GnomePack_Description");
        reward = 250;
    }

    private PuzzleBase MakePuzzle(DungeonBuilderBase _dungeon, Type _classChoice, string _key)
    {
        return new PuzzleBase(_dungeon, typeof(RaceGnome), _classChoice,
            TextManager.getTextManager().GetText(_key + "_Name"), TextManager.getTextManager().GetText(_key + "_Description"));
    }
}
