/*
 * CreateNew fills the fields from the caller, then PopulatePanel measures message, picture and
 * buttons, sizes a paper background to them and places each child inside it. Only after that is
 * the panel refreshed, shown, centred at depth -9f and registered as a popup, so every field must
 * be set before PopulatePanel runs.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A message with an optional picture beside it and a row of buttons under it, in the middle of
/// the screen in front of everything. The buttons carry the caller's events; with
/// _closeOnChoice each also closes the panel.
/// </summary>
public class ChoicePanel : InfoPanelBase
{
	protected string message;
	protected List<ButtonBase> buttons;
	protected SpriteBase image;
	protected ImageAlign imageAlign;
	protected bool closeOnChoice;

	protected TextMeshBase messageText;

	protected const float MARGIN = 0.5f;
	protected const float TEXT_WIDTH = 12f;
	protected const float BUTTON_GAP = 0.4f;

	public static ChoicePanel CreateNew(string _message, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _imageAlign, bool _closeOnChoice)
	{
		ChoicePanel panel = new GameObject("Choice Panel").AddComponent<ChoicePanel>();
		panel.message = _message;
		// A null list becomes empty, so the button loops do nothing and the row has zero width.
		panel.buttons = (_buttons == null) ? new List<ButtonBase>() : _buttons;
		panel.image = _image;
		panel.imageAlign = _imageAlign;
		panel.closeOnChoice = _closeOnChoice;
		panel.PopulatePanel();
		panel.RefreshPanel();
		panel.Visible = true;
		panel.MoveToCenterOfScreen(-9f);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(panel, 0.5f));
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Set after the base setup so it replaces whatever removal rule the base gives.
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();

		messageText = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		messageText.Width = TEXT_WIDTH;
		messageText.Text = message;

		float imageWidth = (image != null) ? image.Width + MARGIN : 0f;
		float imageHeight = (image != null) ? image.Height : 0f;

		float buttonsWidth = 0f;
		float buttonsHeight = 0f;
		foreach (ButtonBase button in buttons)
		{
			buttonsWidth += button.Width + BUTTON_GAP;
			buttonsHeight = Mathf.Max(buttonsHeight, button.Height);
		}
		// Every button added a trailing gap, so one is taken off: widths 2 and 3 give 2.4 + 3.4 -
		// 0.4 = 5.4, and no buttons give 0.
		buttonsWidth = Mathf.Max(0f, buttonsWidth - BUTTON_GAP);

		float contentWidth = Mathf.Max(imageWidth + messageText.Width, buttonsWidth);
		float contentHeight = Mathf.Max(imageHeight, messageText.Height);
		float panelWidth = contentWidth + MARGIN * 2f;
		// Margins go above, between content and buttons, and below: content 3 and buttons 1 give
		// 5.5.
		float panelHeight = MARGIN + contentHeight + MARGIN + buttonsHeight + MARGIN;

		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(panelWidth, panelHeight, 2));

		AddChild(messageText);
		float top = panelHeight - MARGIN;
		if (image != null)
		{
			AddChild(image);
			if (imageAlign == ImageAlign.right)
			{
				// The picture sits a full height under the top line, against the right margin, and
				// the text starts at the left margin.
				image.transform.localPosition = new Vector3(panelWidth - MARGIN - image.Width, top - image.Height, -0.2f);
				messageText.transform.localPosition = new Vector3(MARGIN, top, -0.2f);
			}
			else
			{
				image.transform.localPosition = new Vector3(MARGIN, top - image.Height, -0.2f);
				messageText.transform.localPosition = new Vector3(MARGIN + imageWidth, top, -0.2f);
			}
		}
		else
		{
			messageText.transform.localPosition = new Vector3(MARGIN, top, -0.2f);
		}

		// Buttons in a row, centred under the message.
		float x = panelWidth / 2f - buttonsWidth / 2f;
		foreach (ButtonBase button in buttons)
		{
			AddChild(button);
			button.transform.localPosition = new Vector3(x, MARGIN, -0.3f);
			x += button.Width + BUTTON_GAP;
			if (closeOnChoice)
			{
				button.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);
			}
		}
	}
}
