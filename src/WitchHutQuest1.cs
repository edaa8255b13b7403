/*
 * A hidden building quest met by Witch_lvl1. When it completes, it queues WitchQuest01, and it
 * shows no toast of its own.
 */
using UnityEngine;


public class WitchHutQuest1 : BuildingQuestBase
{
    public WitchHutQuest1()
    {

        buildings.Add(typeof(Witch_lvl1));
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WitchQuest01) });

    }


}
