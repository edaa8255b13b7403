using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An advisor task as a quest: Earn 50 piety in a single dungeon. Its task (OneDungeonPietyTask) sits in an advisor slot
/// and completes this quest; the task pays
/// the gold.
/// </summary>
public class OneDungeonPietyQuest : QuestBase
{
    public const int TargetNum = 50;

    public OneDungeonPietyQuest()
    {
        active = true;
        hidden = true;
        questHandlerType = typeof(OneDungeonQuestHandler);
        name = TextManager.getTextManager().GetText("Quest_OneDungeonPiety_Name");
        description = TextManager.getTextManager().GetText("Quest_OneDungeonPiety_Description");
    }

    public TaskBase CreateTask()
    {
        return new OneDungeonPietyTask(TargetNum, 0, new TypeWrapper());
    }
}
