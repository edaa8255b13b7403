/*
 * Defines an item quest on TutorialDungeon04 that needs a GoatHead and is handled by
 * ItemQuestHandler. Completing it spawns the Taxidermist and three level-0 guild buildings,
 * demolishes the tutorial dungeon's building, and queues the next set of quests. It also adds and
 * then completes an advisor tutorial quest. Both overridden toasts build ordered lists of info
 * panels with portrait sprites and post them through EventManager.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaxidermistQuest : ItemQuestBase
{
    public TaxidermistQuest()
    {
        questHandlerType = typeof(ItemQuestHandler);

        // The goal is a single dungeonType here, not a dungeonGoal map.
        dungeonType = typeof(TutorialDungeon04);

        item = typeof(GoatHead);

        hidden = false;
        active = true;

        // Spawning the Taxidermist is registered as a completion event. DoCompletionToast also
        // posts the same spawn event directly.
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Taxidermist) });

        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(WizardsTower_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Church_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ThiefDen_lvl0) });
        // Removes TutorialDungeon04_Building, the building that belongs to this quest's dungeon.
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon04_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(PrepBuildingQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SecondGuildQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest01) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest02) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(StartDungeonQuest03) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(Trophy02Quest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyFighterQuest) });
        // The advisor quest gets a QuestAddEvent followed by a QuestCompleteEvent. They are
        // registered in that order, so the complete step follows the add.
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialExplainFighterQuest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorialExplainFighterQuest) });

        name = TextManager.getTextManager().GetText("Quest_Taxidermist_Name");
        description = TextManager.getTextManager().GetText("Quest_Taxidermist_Description");

        buildingPos = new Vector2(11.5f, 9.5f);
    }


    public override void DoCompletionToast()
    {
        // The spawn event is posted before the toast, so it enters EventManager ahead of the toast
        // event.
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Taxidermist)));

        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();
        // One portrait is created. Three speech panels take CloneSprite copies of it, and the last
        // speech panel is given this sprite object itself.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        // The first panel wraps a UIMoveTrophyToastEvent rather than text.
        info.Add(ToastInfoEventPanel.CreateNew(new UIMoveTrophyToastEvent()));
        info.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete01")));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete02"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete03"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete04"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete05"), sprite));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, info)));
    }

    /// <summary>
    /// Shows the advisor reading Description, then the Taxidermist portrait with a second text key.
    /// The constructor sets hidden to false, so this branch runs unless hidden changes after
    /// construction.
    /// </summary>
    public override void DoAdditionToast()
    {
        if (!hidden)
        {
            List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();
            SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
            // This uses the Description property, not the description field set in the
            // constructor.
            info.Add(ToastInfoSpeechPanel.CreateNew(Description, sprite));
            SpriteBase oldGuy = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
            info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Description02"), oldGuy));
            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, info)));
        }
    }

}
