/*
 * Configures a visible VampireCryptDungeon quest with a reward of 250 and no map position set.
 * Completion spawns NamtarDungeon_Building, as SteelHallQuest01 does, with the dungeon-unlock
 * reward sprite and tooltip.
 */
using UnityEngine;


public class VampireCryptQuest01 : VictoryQuestBase 
{
    public VampireCryptQuest01() : base()
    {
        dungeonGoal.Add(typeof(VampireCryptDungeon), 1);
        active = true;
		hidden = false;
        anyOneDungeon = false;
        reward = 250;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(NamtarDungeon_Building) });

        name = TextManager.getTextManager().GetText("Quest_VampireCrypt01_Name");
		description = TextManager.getTextManager().GetText("Quest_VampireCrypt01_Description");

        customRewardSpriteNum = 21507;
        customRewardTooltip = TextManager.getTextManager().GetText("Kingdom_quest_unlockDungeon");
    }
}
