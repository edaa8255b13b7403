/*
 * A hidden victory quest that an elf fighter, berserker or warlord completes by winning
 * GnomeDungeon once, for a reward of 200. On completion it queues a toast that wraps the quest's
 * completion text in a quest panel.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An elf of the guild's classes wins the Venture Cave.
/// </summary>
public class VentureElfWarriorQuest : VictoryQuestBase
{
    public VentureElfWarriorQuest()
    {
        active = true;
        hidden = true;
        raceList.Add(typeof(RaceElf));
        classList.Add(typeof(ClassFighter));
        classList.Add(typeof(ClassBerserker));
        classList.Add(typeof(ClassWarlord));
        // Maps the dungeon type to the number of wins needed, here one.
        dungeonGoal.Add(typeof(GnomeDungeon), 1);
        reward = 200;
        name = TextManager.getTextManager().GetText("Quest_VentureElfWarrior_Name");
        description = TextManager.getTextManager().GetText("Quest_VentureElfWarrior_Description");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> panels = new List<ToastInfoPanelBase>();
        panels.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_VentureElfWarrior_Completion")));
        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, panels)));
    }
}
