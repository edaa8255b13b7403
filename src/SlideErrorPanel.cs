/*
 * Shows an error message on a paper panel that slides down from y 20.5, with a retry button and a
 * close button. The retry button fires each given event with its arguments. CreateNew stores the
 * message and the events before building the panel and placing it. Each Update moves the panel
 * toward its resting height. Once either button is released under the mouse, the panel moves back
 * up to 20.5 and destroys itself there.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// An error notice that slides in from the top of the screen with a retry button, which sends the
/// given events, and a close button. Either button slides it away again.
/// </summary>
public class SlideErrorPanel : InfoPanelBase
{
	protected string message;
	protected List<Type> retryEvents;
	protected List<object[]> retryArgs;

	protected TextMeshBase messageText;
	protected PaperTextButton retryButton;
	protected PaperTextButton closeButton;
	protected bool leaving;

	protected const float PANEL_WIDTH = 12f;
	protected const float MARGIN = 0.4f;
	protected const float SLIDE_SPEED = 10f;

	/// <summary>
	/// Wraps one retry event and its arguments in one-item lists for the list overload.
	/// </summary>
	public static SlideErrorPanel CreateNew(string _message, Type _retryEvent, object[] _retryArgs)
	{
		return CreateNew(_message, new List<Type> { _retryEvent }, new List<object[]> { _retryArgs });
	}

	/// <summary>
	/// retryEvents and retryArgs are paired by index, so retryArgs needs at least as many entries
	/// as retryEvents; PopulatePanel reads them, so they are stored before it runs.
	/// </summary>
	public static SlideErrorPanel CreateNew(string _message, List<Type> _retryEvents, List<object[]> _retryArgs)
	{
		SlideErrorPanel panel = new GameObject("Slide Error Panel").AddComponent<SlideErrorPanel>();
		panel.message = _message;
		panel.retryEvents = _retryEvents;
		panel.retryArgs = _retryArgs;
		panel.PopulatePanel();
		panel.Visible = true;
		// Centres the 12-wide panel on x 13.333333 (left edge 7.333333) and starts it at y 20.5,
		// the same height it returns to before it is destroyed.
		panel.transform.position = new Vector3(13.333333f - PANEL_WIDTH / 2f, 20.5f, -12f);
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// RemoveOn is set to Never here; the panel ends itself through Destroy in Update.
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();

		messageText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		messageText.Width = PANEL_WIDTH - MARGIN * 2f;
		messageText.Text = message;

		retryButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("System_Button_Retry"), 0, "fonts/DDCalli_18");
		for (int i = 0; i < retryEvents.Count; i++)
		{
			retryButton.AddEvent(InputEventType.MouseRelease, retryEvents[i], retryArgs[i]);
		}
		closeButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_close"), 0, "fonts/DDCalli_18");

		// The height stacks margin, text, margin, button and margin; e.g. text 1.2 and button 1
		// give 0.4 + 1.2 + 0.4 + 1 + 0.4 = 3.4.
		float panelHeight = MARGIN + messageText.Height + MARGIN + retryButton.Height + MARGIN;
		SetBackground(SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(PANEL_WIDTH, panelHeight, 0));

		AddChild(messageText);
		messageText.transform.localPosition = new Vector3(MARGIN, panelHeight - MARGIN, -0.1f);
		AddChild(retryButton);
		// The two buttons sit 0.2 either side of the centre line at x 6; with width 3, retry spans
		// 2.8 to 5.8 and close starts at 6.2.
		retryButton.transform.localPosition = new Vector3(PANEL_WIDTH / 2f - retryButton.Width - 0.2f, MARGIN, -0.2f);
		AddChild(closeButton);
		closeButton.transform.localPosition = new Vector3(PANEL_WIDTH / 2f + 0.2f, MARGIN, -0.2f);
	}

	public override void Update()
	{
		base.Update();

		// The buttons' own events run first; the panel only watches for the release to leave.
		if (!leaving && (retryButton.IsUnderMouse || closeButton.IsUnderMouse) && Input.GetMouseButtonUp(0))
		{
			leaving = true;
		}

		// The resting height depends on the panel's own height; e.g. Height 3.4 rests at 20 - 3.4
		// - 0.2 = 16.4, and leaving heads back to 20.5.
		float targetY = leaving ? 20.5f : 20f - Height - 0.2f;
		Vector3 position = transform.position;
		// MoveTowards caps each step at SLIDE_SPEED times the frame time, so the 4.1-unit slide
		// from 20.5 to 16.4 takes about 0.41 seconds.
		float y = Mathf.MoveTowards(position.y, targetY, SLIDE_SPEED * Time.deltaTime);
		transform.position = new Vector3(position.x, y, position.z);

		// MoveTowards lands exactly on its target, so y reaches 20.5 and the >= test ends the
		// panel once it is back up.
		if (leaving && y >= 20.5f)
		{
			Destroy();
		}
	}
}
