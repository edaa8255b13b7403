/*
 * Defines the third tutorial dungeon quest, queued by TutorialDungeon02Quest; it queues no further
 * tutorial dungeon. Its sixteen completion calls do the following: swap the tutorial guild for the
 * level 0 guild, spawn the potion building, set kingdom gold to 150, advance the advisor tutorial,
 * and queue further quests such as AllTier3Quest, FindOrcsQuest and TaskUnlockQuest. Its toast
 * holds one advisor speech panel.
 */
using UnityEngine;

using System.Collections.Generic;


public class TutorialDungeon03Quest : QuestBase
{
    public TutorialDungeon03Quest() : base()
    {
        dungeonType = typeof(TutorialDungeon03);
        questHandlerType = typeof(TutorialQuestHandler);

        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon03_Building) });
        // Demolishes AdventurersGuild_Tutorial, which TutorialDungeon02Quest spawned, before
        // AdventurersGuild_lvl0 is spawned two calls later.
        AddCompletionEvent(typeof(BuildingDemolishEvent), new object[] { typeof(AdventurersGuild_Tutorial) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(PotionBuilding) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(AdventurersGuild_lvl0) });
        // TutorialLiveFireQuest queues these same starter quests plus TaskUnlockQuest and
        // OneDungeonExperienceQuest. The one difference is AdventureGuildQuest, which LiveFire
        // replaces with AdventureGuildQuestAlt.
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AllTier3Quest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(AdventureGuildQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindOrcsQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(FindGoblinsQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StarterMultiQuest01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StarterMultiQuest02) });
        AddCompletionEvent(typeof(SetKingdomGoldEvent), new object[] { 150 });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorial3Quest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorial3Quest) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorial4Quest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TaskUnlockQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(OneDungeonExperienceQuest) });

        active = true;
        hidden = true;

        name = "Tutorial03";
		description = "---";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();

        // Unlike TutorialDungeon02Quest, the single speech panel here receives the created advisor
        // sprite directly, not a clone.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        
        list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message004"), sprite));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }
}
