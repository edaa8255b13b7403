/*
 * A hidden building quest met by Witch_lvl2. When it completes, it queues WitchQuest04_Intro, and
 * it shows no toast of its own.
 */
using UnityEngine;


public class WitchHutQuest2 : BuildingQuestBase
{
    public WitchHutQuest2()
    {

        buildings.Add(typeof(Witch_lvl2));
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(WitchQuest04_Intro) });

    }

}
