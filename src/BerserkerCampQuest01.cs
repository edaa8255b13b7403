/// <summary>
/// Visible victory quest for a single berserker camp clear with at least four classes, rewarding a
/// FireHeartItem and placed at a fixed building position.
/// </summary>
public class BerserkerCampQuest01 : VictoryQuestBase
{
    public BerserkerCampQuest01()
        :
        base()
    {
        dungeonGoal.Add(typeof(BerserkerCampDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 4;

        rewardItem = new FireHeartItem();


        name = TextManager.getTextManager().GetText("Quest_BerserkerCamp01_Name");
        description = TextManager.getTextManager().GetText("Quest_BerserkerCamp01_Description");

        buildingPos = new UnityEngine.Vector2(17.75f, 14.5f);
    }
}
