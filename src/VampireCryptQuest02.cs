/// <summary>
/// Hidden victory quest for one vampire crypt clear with at least four classes, whose name and
/// description use the SteelHall01 text keys.
/// </summary>
public class VampireCryptQuest02 : VictoryQuestBase
{
    public VampireCryptQuest02()
        :
        base()
    {
        dungeonGoal.Add(typeof(VampireCryptDungeon), 1);

        active = true;
        hidden = true;
        anyOneDungeon = false;
        minClassCount = 4;

        name = TextManager.getTextManager().GetText("Quest_SteelHall01_Name");
        description = TextManager.getTextManager().GetText("Quest_SteelHall01_Description");
    }
}
