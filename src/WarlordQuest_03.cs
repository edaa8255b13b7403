/*
 * Sets up a hidden Warlord challenge that needs one clear of GoldWarlordDungeon, with a localized
 * hint and no reward or completion event. This quest ends the Warlord chain. It is reached from
 * EasyWarlordQuest through both intro gates and WarlordQuest_02.
 */
using System.Collections.Generic;
public class WarlordQuest_03 : VictoryQuestBase
{
	public WarlordQuest_03()
	{
		this.active = true;
		this.hidden = true;
		this.classList.Add(typeof(ClassWarlord));
		this.prepListBan = false;
		this.dungeonGoal.Add(typeof(GoldWarlordDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Warlord03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Warlord03_Description");
		// The hint key names this challenge, as the Thief and Wizard level 3 quests do for theirs.
		this.hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Warlord03");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Warlord03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
