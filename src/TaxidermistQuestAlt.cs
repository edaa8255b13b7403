/*
 * Defines an item quest that needs a GoatHead and is handled by ItemQuestHandler. Its goal map
 * lists the three starting dungeons, each with a count of 1. Completing it spawns the Taxidermist
 * and three level-0 guild buildings, queues follow-up quests including SecondGuildQuestAlt, and
 * adds and then completes AdvisorTutorialExplainFighterAltQuest. Its addition toast also adds
 * AdvisorTutRaceClassSelectQuest.
 */
using UnityEngine;
using System.Collections.Generic;

public class TaxidermistQuestAlt : ItemQuestBase
{
    public TaxidermistQuestAlt()
    {
        questHandlerType = typeof(ItemQuestHandler);

        // No anyOneDungeon value is set here, so how these three entries combine is left to
        // ItemQuestBase.
        dungeonGoal.Add(typeof(StartingDungeon01), 1);
        dungeonGoal.Add(typeof(StartingDungeon02), 1);
        dungeonGoal.Add(typeof(StartingDungeon03), 1);

        item = typeof(GoatHead);

        hidden = false;
        active = true;

        // Spawning the Taxidermist is registered as a completion event. DoCompletionToast also
        // posts the same spawn event directly.
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Taxidermist) });

        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(WizardsTower_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(Church_lvl0) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(ThiefDen_lvl0) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(SecondGuildQuestAlt) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(PrepBuildingQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(BazaarQuest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(Trophy02Quest) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(EasyFighterQuest) });
        // The advisor quest gets a QuestAddEvent followed by a QuestCompleteEvent. They are
        // registered in that order, so the complete step follows the add.
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorialExplainFighterAltQuest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorialExplainFighterAltQuest) });

        name = TextManager.getTextManager().GetText("Quest_Taxidermist_Name");
        // The description comes from the _Alt text key, while the name key is shared with
        // TaxidermistQuest.
        description = TextManager.getTextManager().GetText("Quest_Taxidermist_Description_Alt");

        buildingPos = new Vector2(11.5f, 9.5f);
    }


    /// <summary>
    /// This matches TaxidermistQuest.DoCompletionToast panel for panel, so text or sprite changes
    /// to one should be weighed for the other.
    /// </summary>
    public override void DoCompletionToast()
    {
        EventManager.AddEvent(new BuildingSpawnEvent(typeof(Taxidermist)));

        List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();
        // One portrait is created. Three speech panels take CloneSprite copies of it, and the last
        // speech panel is given this sprite object itself.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
        info.Add(ToastInfoEventPanel.CreateNew(new UIMoveTrophyToastEvent()));
        info.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete01")));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete02"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete03"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete04"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Complete05"), sprite));

        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, info)));
    }

    /// <summary>
    /// Shows the advisor reading Description, then the Taxidermist portrait. The constructor sets
    /// hidden to false, so this branch runs unless hidden changes after construction.
    /// </summary>
    public override void DoAdditionToast()
    {
        if (!hidden)
        {
            List<ToastInfoPanelBase> info = new List<ToastInfoPanelBase>();
            SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
            info.Add(ToastInfoSpeechPanel.CreateNew(Description, sprite));
            SpriteBase oldGuy = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Taxidermist", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);
            info.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Taxidermist_Description02"), oldGuy));
            EventManager.AddEvent(new UIToastAddEvent(ToastQuestAddedPanel.CreateNew(this, info)));
            // AdvisorTutRaceClassSelectQuest is added only from inside this branch. If the quest
            // is hidden, this add does not happen.
            EventManager.AddEvent(new QuestAddEvent(typeof(AdvisorTutRaceClassSelectQuest)));
        }
    }

}
