/*
 * Shows a modal yes/no prompt. CreateNew builds the panel in a fixed order: store the message,
 * create the text and both buttons in PopulatePanel, attach the caller's event types and arguments
 * to the buttons, size and centre everything in RefreshPanel, then register it as a popup. Each
 * button closes the panel on mouse release. The caller's events are raised alongside that close
 * event.
 */
using System;
using UnityEngine;

public class ConfirmationPanel : InfoPanelBase
{
	public TextMeshBase msgText;
	public PaperTextButton NoButton;
	public PaperTextButton YesButton;

	public string message;
	/// <summary>
	/// Horizontal inset of the message. RefreshPanel also uses it as spacing between the buttons
	/// and as padding on both sides of the background.
	/// </summary>
	protected float leftMargin = 0.55f;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Set to Never so the base removal rule does not take the panel away; it is closed through
		// the UIClosePanelEvent on its buttons.
		RemoveOn = RemoveOnEnum.Never;
	}

	public static ConfirmationPanel CreateNew(string _message, Type _eventType, object[] _eventArgs)
	{
		GameObject newgameobj = new GameObject();
		ConfirmationPanel newPanel = (ConfirmationPanel) newgameobj.AddComponent(typeof(ConfirmationPanel));

		newPanel.message = _message;

		// Must run before AddEvent below, because PopulatePanel is what creates YesButton and
		// NoButton.
		newPanel.PopulatePanel();
		// Adds the caller's event after the close event from PopulatePanel, so Yes both closes the
		// panel and raises this event. No only closes.
		newPanel.YesButton.AddEvent(InputEventType.MouseRelease, _eventType, _eventArgs);

		newPanel.RefreshPanel();
		newPanel.Visible = true;
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel, 0.3f));
		return newPanel;
	}

	public static ConfirmationPanel CreateNew(string _message, Type _eventTypeYes, object[] _eventArgsYes,
		Type _eventTypeNo, object[] _eventArgsNo)
	{
		GameObject newgameobj = new GameObject();
		ConfirmationPanel newPanel = (ConfirmationPanel) newgameobj.AddComponent(typeof(ConfirmationPanel));

		newPanel.message = _message;

		newPanel.PopulatePanel();
		newPanel.YesButton.AddEvent(InputEventType.MouseRelease, _eventTypeYes, _eventArgsYes);
		// In this overload No also keeps its close event and gains the caller's second event.
		newPanel.NoButton.AddEvent(InputEventType.MouseRelease, _eventTypeNo, _eventArgsNo);

		newPanel.RefreshPanel();
		newPanel.Visible = true;
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel, 0.3f));
		return newPanel;
	}

	protected override void PopulatePanel()
	{
		TextDefaultColor = TextManager.DefaultTextColour;
		transform.position = new Vector3(5.5f, 4, -15);

		msgText = TextMeshBase.CreateNew();
		msgText.DefaultColor = TextDefaultColor;
		AddChild(msgText);
		msgText.transform.localPosition = new Vector3(leftMargin, 0.45f, -1);

		NoButton = PaperTextButton.CreateNew(3f, 1f, "No", 2, "fonts/DDCalli_18");
		AddChild(NoButton);
		NoButton.transform.localPosition = new Vector3(5, 0.5f, -2);
		NoButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);

		YesButton = PaperTextButton.CreateNew(3f, 1f, "Yes", 2, "fonts/DDCalli_18");
		AddChild(YesButton);
		YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2);
		YesButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		msgText.DefaultColor = TextDefaultColor;
		msgText.Text = message;
		msgText.DefaultColor = TextDefaultColor;

		Vector3 dynamicMessageSize = new Vector3(msgText.Width, msgText.Height, 0);
		float paperWidth = leftMargin;

		float paperHeight = dynamicMessageSize.y + 3;
		// Example: message 8 wide, buttons 3 wide each gives max(8, 3 + 3 + 0.55) + 1.1 = 9.1. A
		// message 1 high gives a paper height of 4.
		paperWidth = Mathf.Max(dynamicMessageSize.x, NoButton.Width + YesButton.Width + leftMargin) + (leftMargin*2);

		SpriteBase newBackGround =
			SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(paperWidth, paperHeight, 0);

		SetBackground(newBackGround);
		// Centres the panel on world point (10, 10), using Width and Height as read after
		// SetBackground.
		transform.position = new Vector3(10f - Width / 2f, 10f - Height / 2f, transform.position.z);

		msgText.transform.localPosition = new Vector3(0.55f, Height - 0.5f, -1);
		// Right-aligns No with a 1 unit gap from the panel edge. Yes stays 1 unit from the left
		// edge.
		NoButton.transform.localPosition = new Vector3(Width - NoButton.Width - 1, 0.5f, -2);
		YesButton.transform.localPosition = new Vector3(1f, 0.5f, -2);
	}

	/// <summary>
	/// Only swaps the labels and does not re-run RefreshPanel, so the background size and button
	/// positions stay as last computed.
	/// </summary>
	public void SetButtonText(string _yesButtonText, string _noButtonText)
	{
		YesButton.Text = _yesButtonText;
		NoButton.Text = _noButtonText;
	}
}
