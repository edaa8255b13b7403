using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A hidden victory quest over HalflingDungeon or GnomeDungeon, with anyOneDungeon set, handled by
/// UnlockExplorerQuestHandler. Completing it spawns the ExplorerGuild, queues three class quests
/// and a puzzle multi-quest, and shows a single-panel text toast.
/// </summary>
public class UnlockExplorerQuest : VictoryQuestBase
{
    public UnlockExplorerQuest()
    {
        dungeonGoal.Add(typeof(HalflingDungeon), 1);
        dungeonGoal.Add(typeof(GnomeDungeon), 1);
        anyOneDungeon = true;

        active = true;
        hidden = true;

        questHandlerType = typeof(UnlockExplorerQuestHandler);

        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ExplorerGuild) });
        // Four quests are queued in the order listed.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyCrusaderQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyTransmuterQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyTinkerQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(Get6PuzzlesMultiQuest) });

        // The name and description reuse the StimulateEconomy text keys rather than keys of their
        // own.
        name = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Name");
        description = TextManager.getTextManager().GetText("Quest_StimulateEconomy_Description");
    }

    /// <summary>
    /// The toast holds one text panel inside a ToastTextPanel with its own heading key.
    /// </summary>
    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();
        info.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_UnlockExplorer_Completion01")));

        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_UnlockExplorer_Heading"), info)));
    }
}
