/*
 * Defines the second tutorial dungeon quest, queued by TutorialDungeon01Quest and run by
 * TutorialQuestHandler. Completion demolishes its building, spawns the tutorial guild, the
 * tutorial home and the third tutorial dungeon building, queues TutorialDungeon03Quest and sets
 * the Building state. Its toast shows two advisor speech panels.
 */
using UnityEngine;

using System.Collections.Generic;


public class TutorialDungeon02Quest : QuestBase
{
    public TutorialDungeon02Quest() : base()
    {

        dungeonType = typeof(TutorialDungeon02);
        questHandlerType = typeof(TutorialQuestHandler);

        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(TutorialDungeon03Quest) });
        AddCompletionEvent(typeof(DungeonBuildingDemolishEvent), new object[] { typeof(TutorialDungeon02_Building) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(AdventurersGuild_Tutorial) });
        AddCompletionEvent(typeof(BuildingSpawnEvent), new object[] { typeof(HumanHome_Tutorial) });
        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(TutorialDungeon03_Building) });
        AddCompletionEvent(typeof(SetStateEvent), new object[] { KingdomState.Building  });
        // The calls add AdvisorTutorial2Quest, complete it, then add AdvisorTutorial3Quest, in
        // that order. TutorialDungeon03Quest repeats the same three-step pattern one advisor
        // number higher.
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorial2Quest) });
        AddCompletionEvent(typeof(QuestCompleteEvent), new object[] { typeof(AdvisorTutorial2Quest) });
        AddCompletionEvent(typeof(QuestAddEvent), new object[] { typeof(AdvisorTutorial3Quest) });

        active = true;
        hidden = true;

        // Name and description are literal strings here, not TextManager lookups as in
        // TutorialDungeon01Quest.
        name = "Tutorial02";
		description = "---";
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();

        // The advisor portrait is created once, and each speech panel is given the result of
        // CloneSprite on it rather than the sprite itself.
        SpriteBase sprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Portraits/Monster/Advisor", new Vector4(0f, 0f, 128f, 128f), 3f, 3f);

        list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message001"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        list.Add(ToastInfoSpeechPanel.CreateNew(TextManager.getTextManager().GetText("KingdomTutorial_message002"), SpriteLoader.GetSpriteLoader().CloneSprite(sprite, 3f, 3f)));
        EventManager.AddEvent(new UIToastAddEvent(ToastTextPanel.CreateNew(TextManager.getTextManager().GetText("Dungeon_Tut_Completion"), list)));
    }
}
