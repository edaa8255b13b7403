/*
 * Configures the TowerDungeon01 quest and its completion toast. Completion spawns the vicious
 * tower building, queues GoatTowerQuest02, sets the economy to 150, makes an accolade available
 * and adds ViciousToken slot purchases for both explorer guild levels. DoCompletionToast builds
 * four text panels and queues them inside one quest toast.
 */
using System.Collections.Generic;

using UnityEngine;

public class GoatTowerQuest01 : VictoryQuestBase
{
    public GoatTowerQuest01() : base()
    {
        buildingPos = new Vector2( 16.2f, 16f);
        prepListBan = false;
        dungeonGoal.Add( typeof( TowerDungeon01), 1);
        active = true;
        hidden = false;
        anyOneDungeon = false;
        // minClassCount is 1 here while classList gets no entries, unlike the class-gated quests,
        // which set it to their list size.
        minClassCount = 1;

        AddCompletionEvent(typeof(DungeonBuildingSpawnEvent), new object[] { typeof(ViciousTowerDungeon_Building) });
        AddCompletionEvent(typeof(QuestQueueEvent), new object[] { typeof(GoatTowerQuest02) });
        AddCompletionEvent(typeof(SetEntireEconomyEvent), new object[] { 150 });
        AddCompletionEvent(typeof(SetupMultiplierDungeon), new object[] {  });
        // The accolade instance is created once, when this quest object is built, and that same
        // instance is the one passed at completion.
        AddCompletionEvent(typeof(AccoladeAvailableEvent), new object[] { new ViciousAccolade() } );
        AddCompletionEvent(typeof(SlotPurchaseEvent), new object[] { typeof(ExplorerGuild), typeof(ViciousToken) });
        AddCompletionEvent(typeof(SlotPurchaseEvent), new object[] { typeof(ExplorerGuild_lvl2), typeof(ViciousToken) });

        name = TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Name");
        description = TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Description");

        // This assignment replaces the position set at the top of the constructor, so the quest
        // keeps (13.7, 14.5).
        buildingPos = new Vector2(13.7f, 14.5f);
        customRewardSpriteNum = 25603;
        customRewardHueShift = 0.5f;
        customRewardTooltip = TextManager.getTextManager().GetText("ExplorerGuild_PrepName_ViciousToken") + "\n" + TextManager.getTextManager().GetText("ExplorerGuild_PrepDesc_ViciousToken");
    }

    public override void DoCompletionToast()
    {
        List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion02")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion03")));
        list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_GoatTowerQuest01_Completion04")));


        EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
    }
}
