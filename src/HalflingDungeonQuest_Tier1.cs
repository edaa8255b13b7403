/*
 * Sets up a hidden, active quest whose completion pays 200, spawns EasyHalflingDungeon_Building
 * and queues EasyHalflingsQuest; the goal is HalflingDungeon with a count of 3 and at least three
 * classes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The halflings' grove won by three different classes: the halflings' own challenge opens.
/// </summary>
public class HalflingDungeonQuest_Tier1 : VictoryQuestBase
{
    public HalflingDungeonQuest_Tier1()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 3);
        minClassCount = 3;
        anyOneDungeon = false;
        active = true;
        hidden = true;
        reward = 200;
        // Completion events pair an event type with its arguments, here the type to spawn or
        // queue.
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(EasyHalflingDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyHalflingsQuest) });
        name = TextManager.getTextManager().GetText("Quest_HalflingDungeonTier1_Name");
        description = TextManager.getTextManager().GetText("Quest_HalflingDungeonTier1_Description");
    }
}
