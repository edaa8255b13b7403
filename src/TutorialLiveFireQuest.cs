/*
 * Defines the live-fire tutorial quest, a VictoryQuestBase whose dungeonType is
 * TutorialDungeonLiveFire. One completion list combines effects that the three scripted tutorial
 * quests register separately: it removes both tutorial buildings, spawns the potion, guild and
 * home buildings, queues the starter quests, sets the Building state and gold of 150, and adds its
 * advisor quest. The toast holds one image panel and two text panels.
 */
using UnityEngine;

using System.Collections.Generic;

public class TutorialLiveFireQuest : VictoryQuestBase
{
    public TutorialLiveFireQuest() : base()
    {
        // Uses dungeonType, as the QuestBase tutorial quests do, instead of a dungeonGoal entry,
        // and sets no questHandlerType.
        dungeonType = typeof(TutorialDungeonLiveFire);

        // Queues AdventureGuildQuestAlt where TutorialDungeon03Quest queues AdventureGuildQuest.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AdventureGuildQuestAlt) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon01_Building) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeonLiveFire_Building) });
        // A new FlagsBase with flag 1 set to true is built for each quest object and placed in the
        // event arguments below.
        FlagsBase flags = new FlagsBase();
        flags.SetFlag(1, true);
        // The layer-flag event is registered only when a kingdom exists, because its arguments
        // read KingdomManager.interfaceManager.KingdomPanel.LayerSet now, at construction, not at
        // completion. Without a kingdom the quest has no layer-flag event.
        if(KingdomManager.KingdomExists)
        { 
            AddCompletionEvent(typeof(LayerFlagSetEvent), new object[] { KingdomManager.interfaceManager.KingdomPanel.LayerSet, flags, true });
        }
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(PotionBuilding) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(AdventurersGuild_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(HumanHome_Tutorial) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AllTier3Quest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindOrcsQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindGoblinsQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StarterMultiQuest01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StarterMultiQuest02) });
        // Sets the Building state and 150 gold together, which TutorialDungeon01Quest and
        // TutorialDungeon03Quest each do only one of.
        AddCompletionEvent(typeof(SetStateEvent), new object[] { KingdomState.Building  });
        AddCompletionEvent(typeof(SetKingdomGoldEvent), new object[] { 150 });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialLiveFireQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TaskUnlockQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(OneDungeonExperienceQuest) });

        active = true;
        hidden = true;

        name = TextManager.getTextManager().GetText("Dungeon_Tut1_Name");
        description = TextManager.getTextManager().GetText("Dungeon_Tut1_Desc");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoImagePanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message001"), SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(67587, 11.233334f, 7.5f)));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message002")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_message003")));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_livefire_Heading"), list)));
    }
}
