/*
 * Defines the first tutorial dungeon quest, a QuestBase run by TutorialQuestHandler instead of a
 * goal table. Completion clears the first and live-fire tutorial buildings, spawns the second
 * tutorial dungeon building, queues TutorialDungeon02Quest, sets the Building state and adds
 * AdvisorTutorial2Quest. Its toast holds one image panel.
 */
using UnityEngine;

using System.Collections.Generic;

public class TutorialDungeon01Quest : QuestBase 
{
    public TutorialDungeon01Quest() : base()
    {
        dungeonType = typeof(TutorialDungeon01);
        questHandlerType = typeof(TutorialQuestHandler);

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TutorialDungeon02Quest) });
        // TutorialLiveFireQuest registers the same two demolitions, so either tutorial route
        // removes both buildings.
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon01_Building) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeonLiveFire_Building) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeon02_Building) });
        AddCompletionEvent(typeof(SetStateEvent), new object[] { KingdomState.Building  });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorial2Quest) });


        active = true;
        hidden = true;

        name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
		description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message000_7"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67589, 11.233334f, 7.5f)));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }

    

}
