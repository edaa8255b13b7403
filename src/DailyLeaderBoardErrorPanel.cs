/*
 * Shows a message popup over a leaderboard panel, with optional Retry and Close buttons. CreateNew
 * binds the parent panel, builds the children and parks the panel off screen. ShowMessage sizes
 * the paper background to the text, places or parks the buttons, centres the panel and registers
 * it as a popup. Hide undoes the move and the registration.
 */
using UnityEngine;

public class DailyLeaderBoardErrorPanel : InfoPanelBase {

	protected TextMeshBase messageText;
	protected PaperTextButton retryButton;
	protected PaperTextButton closeButton;

	private InfoPanelBase parentPanel;

	public static DailyLeaderBoardErrorPanel CreateNew(InfoPanelBase _parentPanel){
		DailyLeaderBoardErrorPanel msg = new GameObject("Leaderboard Error Panel").AddComponent<DailyLeaderBoardErrorPanel>();
		// Must be set before PopulatePanel, because the Close button's second event captures
		// parentPanel when it is added there.
		msg.parentPanel = _parentPanel;
		msg.PopulatePanel();
		msg.Visible = true;
		msg.RefreshPanel();
		msg.MoveOffScreen();
		return msg;
	}
	
	protected override void PopulatePanel(){
		base.PopulatePanel();

		messageText = TextMeshBase.CreateNew("fonts/DDcalli_18");
		AddChild(messageText);
		messageText.DefaultColor = new Color(0.24f, 0.12f, 0.0f);

		retryButton = PaperTextButton.CreateNew(4f, 1f, "Retry");
		AddChild(retryButton);
		retryButton.AddEvent(InputEventType.MouseRelease, typeof(RefreshLeaderboardEvent), null);

		closeButton = PaperTextButton.CreateNew(4f, 1f, "Close");
		AddChild(closeButton);
		closeButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);
		// Closing the error panel also closes the parent panel passed to CreateNew.
		closeButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), parentPanel);
	}

	public void ShowMessage(string _text, bool _showButtons){
		messageText.Text = _text;

		// Text height plus a one-unit margin; with buttons shown it grows by the button height and
		// a 0.25 gap, so text 2 high gives 2 + 1 + 1 + 0.25 = 4.25.
		float panelHeight = messageText.Height + 1f;

		if(_showButtons)
			panelHeight += retryButton.Height + 0.25f;

		SetBackground(SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(messageText.Width + 2f, panelHeight));

		messageText.LocalPosition = new Vector3(HalfWidth - messageText.HalfWidth, Height - 0.5f);

		// Hidden buttons are parked far off the panel at (-100, -100) instead of being disabled.
		retryButton.LocalPosition = (_showButtons)? new Vector3(HalfWidth - retryButton.Width - 0.25f, 0.5f) : new Vector3(-100f, -100f);
		closeButton.LocalPosition = (_showButtons)? new Vector3(HalfWidth + 0.25f, 0.5f) : new Vector3(-100f, -100f);

		MoveToCenterOfScreen(-10f);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));
	}

	public void Hide(){
		MoveOffScreen();
		EventManager.AddEvent(new UIUnregisterPopupPanelEvent(this));
	}

	/// <summary>
	/// Only hides, so the same object can be shown again by a later ShowMessage.
	/// </summary>
	public override void Destroy(){
		this.Hide();
	}
}
