/*
 * Configures the visible SteelHallDungeon quest that CultQuest01 queues, with a priest, monk and
 * paladin class list and a reward of 500. Completion spawns NamtarDungeon_Building, which
 * VampireCryptQuest01 also registers.
 */
using UnityEngine;

public class SteelHallQuest01 : VictoryQuestBase
{
    public SteelHallQuest01() : base()
    {
        buildingPos = new Vector2(17.1f, 4.5f);
		dungeonGoal.Add(typeof(SteelHallDungeon), 1);
		active = true;
		hidden = false;
		anyOneDungeon = false;

        classList.Add(typeof(ClassPriest));
        classList.Add(typeof(ClassMonk));
        classList.Add(typeof(ClassPaladin));
        // minClassCount equals the three classes listed, matching the other three-class quests.
        minClassCount = 3;
        reward = 500;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(NamtarDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_SteelHall01_Name");
		description = TextManager.getTextManager().GetText("Quest_SteelHall01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
