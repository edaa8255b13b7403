/// <summary>
/// Visible victory quest for one spawn cave clear with at least four classes, rewarding a
/// BattleMageItem and placed at a fixed building position.
/// </summary>
public class SpawnCaveQuest01 : VictoryQuestBase
{
    public SpawnCaveQuest01()
        :
        base()
    {
        dungeonGoal.Add(typeof(SpawnCaveDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 4;

        rewardItem = new BattleMageItem();

        name = TextManager.getTextManager().GetText("Quest_SpawnCave01_Name");
        description = TextManager.getTextManager().GetText("Quest_SpawnCave01_Description");

        buildingPos = new UnityEngine.Vector2(1.3f, 5.5f);
    }
}
