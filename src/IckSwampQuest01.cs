/*
 * Configures a visible IckSwampDungeon quest with a class list of thief, rogue and assassin and a
 * reward of 500. Completion spawns NagaCityDungeon_Building, and the quest shows the
 * dungeon-unlock reward display.
 */
using UnityEngine;

public class IckSwampQuest01 : VictoryQuestBase
{
    public IckSwampQuest01() : base()
    {
        buildingPos = new Vector2(14f, 3f);
		dungeonGoal.Add(typeof(IckSwampDungeon), 1);
		active = true;
		hidden = false;
        anyOneDungeon = false;

        classList.Add(typeof(ClassThief));
        classList.Add(typeof(ClassRogue));
        classList.Add(typeof(ClassAssassin));
        // minClassCount matches the three classes just listed. The two-class gateway quests set it
        // to 2 to match their own lists.
        minClassCount = 3;
        reward = 500;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(NagaCityDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_IckSwamp01_Name");
		description = TextManager.getTextManager().GetText("Quest_IckSwamp01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
