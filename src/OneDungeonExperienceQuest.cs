using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An advisor task as a quest: Earn 100 experience in a single dungeon. Its task (OneDungeonExperienceTask) sits in an advisor slot
/// and completes this quest; the task pays
/// the gold.
/// </summary>
public class OneDungeonExperienceQuest : QuestBase
{
    public const int TargetNum = 100;

    public OneDungeonExperienceQuest()
    {
        active = true;
        hidden = true;
        questHandlerType = typeof(OneDungeonQuestHandler);
        name = TextManager.getTextManager().GetText("Quest_OneDungeonExperience_Name");
        description = TextManager.getTextManager().GetText("Quest_OneDungeonExperience_Description");
    }

    public TaskBase CreateTask()
    {
        return new OneDungeonExperienceTask(TargetNum, 0, new TypeWrapper());
    }
}
