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
