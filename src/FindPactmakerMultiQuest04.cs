using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The Pactmaker is found: the god joins the kingdom.
/// </summary>
public class FindPactmakerMultiQuest04 : MultiQuestBase
{
    public FindPactmakerMultiQuest04()
    {
        requiredQuests.Add(typeof(FindPactmakerQuest03));
        active = true;
        hidden = true;
        AddCompletionEvent(typeof(AddGodToKingdomEvent), typeof(GodPactmaker));
    }
}
