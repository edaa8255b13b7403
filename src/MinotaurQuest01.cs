/// <summary>
/// Hidden victory quest for one minotaur dungeon clear. It lists fighter, thief, priest and wizard
/// in classList and requires a class count of four, with no reward item or building position set
/// here.
/// </summary>
public class MinotaurQuest01 : VictoryQuestBase
{
    public MinotaurQuest01()
        :
        base()
    {
        dungeonGoal.Add(typeof(MinotaurDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassPriest));
        classList.Add(typeof(ClassWizard));
        minClassCount = 4;


        name = TextManager.getTextManager().GetText("Quest_Minotaur01_Name");
        description = TextManager.getTextManager().GetText("Quest_Minotaur01_Description");
    }
}
