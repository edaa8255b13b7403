/*
 * Configures the ShiftingDungeon quest that OasisQuest01 and RockGardenQuest01 queue. It has a
 * wizard, sorcerer and bloodmage class list and a reward of 500, and completion spawns
 * DemonLibraryDungeon_Building.
 */
using UnityEngine;

public class ShiftingDungeonQuest01 : VictoryQuestBase
{
    public ShiftingDungeonQuest01() : base()
    {
        buildingPos = new Vector2(10.2f, 16f);
        dungeonGoal.Add(typeof(ShiftingDungeon), 1);
		active = true;
		hidden = false;
        anyOneDungeon = false;

        classList.Add(typeof(ClassWizard));
        classList.Add(typeof(ClassSorcerer));
        classList.Add(typeof(ClassBloodmage));
        // Three, equal to the number of classes added above, as in the other three-class quests.
        minClassCount = 3;
        reward = 500;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(DemonLibraryDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_ShiftingDungeon01_Name");
		description = TextManager.getTextManager().GetText("Quest_ShiftingDungeon01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
