/*
 * A hidden building quest that completes on any Thief Den of level 1 to 3. It queues the thief
 * quest chain and the next Thief Den step, and shows a ClassThief toast.
 */
using UnityEngine;


public class ThiefDenQuest1 : BuildingQuestBase
{
    public ThiefDenQuest1()
    {

        buildings.Add(typeof(ThiefDen_lvl1));
        buildings.Add(typeof(ThiefDen_lvl2));
        buildings.Add(typeof(ThiefDen_lvl3));
        anyOneBuilding = true;

        hidden = true;
        active = true;

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyThiefQuest) });
        // ThiefDenQuest2 takes over for levels 2 and up.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(ThiefDenQuest2) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(VetoSlotMultiQuest_Thief) });


    }

    public override void DoCompletionToast()
    {
        // Only the class panel is shown here, with no extra info panels.
        EventManager.AddEvent(new UIToastAddEvent(ToastClassPanel.CreateNew(new ClassThief())));
    }
}
