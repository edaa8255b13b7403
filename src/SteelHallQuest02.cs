/// <summary>
/// Visible victory quest for one steel hall clear with at least four classes. It sets no reward
/// item and instead registers a DungeonBuildingSpawnEvent for the vicious steel hall building,
/// shown with a custom reward sprite and an unlock tooltip.
/// </summary>
public class SteelHallQuest02 : VictoryQuestBase
{
    public SteelHallQuest02()
        :
        base()
    {
        dungeonGoal.Add(typeof(SteelHallDungeon), 1);

        active = true;
        hidden = false;
        anyOneDungeon = false;
        minClassCount = 4;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), typeof(ViciousSteelHallDungeon_Building));

        name = TextManager.getTextManager().GetText("Quest_SteelHall02_Name");
        description = TextManager.getTextManager().GetText("Quest_SteelHall02_Description");

        buildingPos = new UnityEngine.Vector2(18.2f, 8f);
        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
