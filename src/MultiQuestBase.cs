using System;
using System.Collections.Generic;

/// <summary>
/// A quest that completes once numberNeeded of its required quests are complete.
/// </summary>
public class MultiQuestBase : QuestBase
{
    public List<Type> requiredQuests;
    public int numberNeeded;

    public MultiQuestBase()
        : base()
    {
        requiredQuests = new List<Type>();
        numberNeeded = -1;
        questHandlerType = typeof(MultiQuestHandler);
        hidden = true;
        active = true;
    }

    /// <summary>
    /// The eight gods' find quests.
    /// </summary>
    protected void AddGodQuests()
    {
        requiredQuests.Add(typeof(FindBinlorQuest));
        requiredQuests.Add(typeof(FindDraculQuest));
        requiredQuests.Add(typeof(FindEarthmotherQuest));
        requiredQuests.Add(typeof(FindGlowingGuardianQuest));
        requiredQuests.Add(typeof(FindJehoraQuest));
        requiredQuests.Add(typeof(FindMysteraQuest));
        requiredQuests.Add(typeof(FindTaurogQuest));
        requiredQuests.Add(typeof(FindTikkiTookiQuest));
    }

    /// <summary>
    /// How many required quests must be complete; every one of them unless numberNeeded says less.
    /// </summary>
    public int NumberNeeded
    {
        get
        {
            if (numberNeeded < 0 || numberNeeded > requiredQuests.Count)
                return requiredQuests.Count;
            return numberNeeded;
        }
    }

    public bool RequirementsMet()
    {
        int done = 0;
        foreach (Type quest in requiredQuests)
        {
            if (KingdomManager.questManager.CompleteQuests.Contains(quest))
                done++;
        }
        return done >= NumberNeeded;
    }
}
