using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An advisor task as a quest: Spend 150 gold in a single dungeon. Its task (OneDungeonSpendTask) sits in an advisor slot
/// and completes this quest; the task pays
/// the gold.
/// </summary>
public class OneDungeonSpendQuest : QuestBase
{
    public const int TargetNum = 150;

    public OneDungeonSpendQuest()
    {
        active = true;
        hidden = true;
        questHandlerType = typeof(OneDungeonQuestHandler);
        name = TextManager.getTextManager().GetText("Quest_OneDungeonSpend_Name");
        description = TextManager.getTextManager().GetText("Quest_OneDungeonSpend_Description");
    }

    public TaskBase CreateTask()
    {
        return new OneDungeonSpendTask(TargetNum, 0, new TypeWrapper());
    }
}
