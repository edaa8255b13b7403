/*
 * Sets up a hidden Wizard challenge that needs one clear of GoldWizardDungeon, with a localized
 * hint and no reward or follow-up events. It ends the Wizard chain and is reached through
 * WizardQuest_03_Intro.
 */
using System.Collections.Generic;
public class WizardQuest_03 : VictoryQuestBase
{
	public WizardQuest_03()
	{
		this.active = true;
		this.hidden = true;
		this.prepListBan = false;
		this.classList.Add(typeof(ClassWizard));
		this.dungeonGoal.Add(typeof(GoldWizardDungeon), 1);
		this.name = TextManager.getTextManager().GetText("Quest_Wizard03_Name");
		this.description = TextManager.getTextManager().GetText("Quest_Wizard03_Description");
		// The hint comes from the Wizard03 ClassChallenge_Unavailable key.
		this.hint = TextManager.getTextManager().GetText("ClassChallenge_Unavailable_Wizard03");
	}

	public override void DoCompletionToast()
	{
		List<ToastInfoPanelBase> list = new List<ToastInfoPanelBase>();
		list.Add(ToastInfoTextPanel.CreateNew(TextManager.getTextManager().GetText("Quest_Wizard03_Completion")));
		EventManager.AddEvent(new UIToastAddEvent(ToastQuestPanel.CreateNew(this, list)));
	}
}
