/*
 * Shows a paper help popup: CreateNew adds the component to a new object and calls Show, which
 * builds the text and OK button, makes the panel visible, centres it and registers it as a popup.
 * Subclasses change only HelpTextKey, which PopulatePanel reads.
 */
using UnityEngine;

/// <summary>
/// Help for the tutorial's adventurers' guild: a short explanation on paper with a button that
/// closes it. Help_HumanHome_TutorialPanel shows its own text the same way.
/// </summary>
public class Help_AdventurersGuild_TutorialPanel : InfoPanelBase
{
	protected TextMeshBase helpText;
	protected PaperTextButton okButton;

	protected const float PANEL_WIDTH = 12f;
	protected const float MARGIN = 0.6f;

	public static Help_AdventurersGuild_TutorialPanel CreateNew()
	{
		Help_AdventurersGuild_TutorialPanel panel = new GameObject("Help Panel").AddComponent<Help_AdventurersGuild_TutorialPanel>();
		panel.Show();
		return panel;
	}

	/// <summary>
	/// The key of the panel's text.
	/// </summary>
	protected virtual string HelpTextKey
	{
		get { return "Help_AdventurersGuild_Tutorial"; }
	}

	protected void Show()
	{
		PopulatePanel();
		Visible = true;
		MoveToCenterOfScreen(-9f);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.5f));
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Never, so the panel stays until its OK button raises UIClosePanelEvent for it.
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		helpText = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		helpText.Width = PANEL_WIDTH - MARGIN * 2f;
		helpText.Text = textManager.GetText(HelpTextKey);

		okButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("System_Button_OK"), 2, "fonts/DDCalli_18");
		okButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);

		// Three margins, the text and the button stack up, so the panel is the text's height plus
		// 1.8 plus the button's height.
		float panelHeight = MARGIN + helpText.Height + MARGIN + okButton.Height + MARGIN;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, panelHeight, 2));

		AddChild(helpText);
		helpText.transform.localPosition = new Vector3(MARGIN, panelHeight - MARGIN, -0.1f);
		AddChild(okButton);
		// Centres the button horizontally: with width 3, x is 6 - 1.5 = 4.5.
		okButton.transform.localPosition = new Vector3(PANEL_WIDTH / 2f - okButton.Width / 2f, MARGIN, -0.2f);
	}
}
