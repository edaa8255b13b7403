/*
 * Builds the daily leaderboard frame: header, five stacked paging buttons, a close button, a
 * sentence with embedded Friends/Everyone and Daily/Overall toggles, an own-row highlight, a fade
 * cover and a shared error panel. RefreshPanel rebinds every paging and toggle button from
 * rankOffset, totalRanks, myRank and DailyLeaderboardHandler's static showFriends/showOverall
 * flags, so it has to be rerun whenever any of these change. SetLoading and SetError show their
 * text through the error panel, zero numRows and then refresh.
 */
using UnityEngine;

/// <summary> Displays the daily leaderboard with paging and filter buttons.
/// </summary>
public class DailyLeaderboardPanel : InfoPanelBase {
	
	protected int myRank;

	protected int totalRanks;
	/// <summary>
	/// Index of the first rank on the current page, in steps of 10; RefreshPanel derives every page
	/// target from it.
	/// </summary>
	public int rankOffset = -1;

	public string sortColumn = string.Empty;
	protected int numRows = 10;
	protected const float tableX = 1.0f;
	protected const float tableY = 14.0f;
	protected const float entrySpacing = 1.2f;
	protected const float headerY = 14.75f;
	protected const string headerFont = "fonts/DDcalli_24";

	protected SpriteBase headerSprite;
	protected TextMeshBase headerText;

	private SpriteBase fadeCover;

	protected ButtonBase nextPageButton, previousPageButton, lastPageButton, firstPageButton, myPageButton;

	protected SpriteBase myPositionIndicator;

	protected PaperTextButton closeButton, friendsButton, overallButton;

	private TextMeshBase sentanceBeggining, sentanceMiddle, sentanceEnd;


	protected DailyLeaderBoardErrorPanel errorPanel;

	protected override void PopulatePanel(){
		// Created first, with this panel as its parent, so the error panel's Close button also
		// closes the leaderboard.
		errorPanel = DailyLeaderBoardErrorPanel.CreateNew(this);
		Color defaultTextBrown = new Color(0.24f, 0.12f, 0.0f);

		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(26.066668f, 18.666666f, 2));

		headerText = TextMeshBase.CreateNew("fonts/PortCred_28");
		AddChild(headerText);

		headerSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/LeaderboardAtlas", new Vector4(1f, 1f, 782f, 102f), 26.066668f,3.4f);
		AddChild(headerSprite);
		headerSprite.transform.localPosition = new Vector3(HalfWidth - headerSprite.HalfWidth, Height- headerSprite.Height - 0.25f, -0.1f);

		// Kept off screen until SetLoading moves it to the world origin at a depth 0.25 from this
		// panel.
		fadeCover = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Fog", 20, 20, 40f, 20f);
		fadeCover.SetColor(new Color(1, 1, 1, 0.75f));
		fadeCover.gameObject.AddComponent (typeof(BoxCollider));
		AddChild(fadeCover);
		fadeCover.MoveOffScreen();

		float buttonXValue = Width-1.5f;

		firstPageButton = ButtonBase.CreateNew (1.4666667f, 2f, SpriteSheets.LeaderboardSideButtons, 0, 5, 10, 15);
		firstPageButton.ToolTip = TextManager.Text("Leaderboard_TopPageTooltip");
		AddChild (firstPageButton);
		
		previousPageButton = ButtonBase.CreateNew (1.4666667f, 2f, SpriteSheets.LeaderboardSideButtons, 1, 6, 11, 16);
		previousPageButton.ToolTip = TextManager.Text("Leaderboard_PageUpTooltip");
		AddChild (previousPageButton);
		
		myPageButton = ButtonBase.CreateNew (1.4666667f, 2f, SpriteSheets.LeaderboardSideButtons, 2, 7, 12, 17);
		myPageButton.ToolTip = TextManager.Text("Leaderboard_FindMeTooltip");
		AddChild(myPageButton);
		
		nextPageButton = ButtonBase.CreateNew (1.4666667f, 2f, SpriteSheets.LeaderboardSideButtons, 3, 8, 13, 18);
		nextPageButton.ToolTip = TextManager.Text("Leaderboard_PageDownTooltip");
		AddChild (nextPageButton);
		
		lastPageButton = ButtonBase.CreateNew (1.4666667f, 2f, SpriteSheets.LeaderboardSideButtons, 4, 9, 14, 19);
		lastPageButton.ToolTip = TextManager.Text("Leaderboard_BottomPageTooltip");
		AddChild(lastPageButton);
		
		// Stacked 2 units apart from y 12.5 down to 4.5, in the order first, previous, mine, next,
		// last.
		firstPageButton.LocalPosition = new Vector3(buttonXValue, 9.5f+3f, -0.5f);
		previousPageButton.LocalPosition = new Vector3(buttonXValue, 7.5f+3f, -0.5f);
		myPageButton.LocalPosition = new Vector3(buttonXValue, 5.5f+3f, -0.5f);
		nextPageButton.LocalPosition = new Vector3(buttonXValue, 3.5f+3f, -0.5f);
		lastPageButton.LocalPosition = new Vector3(buttonXValue, 1.5f+3f, -0.5f);

		closeButton = PaperTextButton.CreateNew(1.5f, 1.5f, "X");
		AddChild(closeButton);
		closeButton.transform.localPosition = new Vector3(Width - 0.5f - closeButton.Width, 0.5f, -0.5f);
		
		closeButton.AddEvent (InputEventType.MouseRelease, typeof (UIClosePanelEvent), this);
		// This assignment is the one the button keeps: one unit in from the top-right corner.
		closeButton.LocalPosition = new Vector3(Width-1f, Height - 1f);

		myPositionIndicator = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/LeaderboardAtlas", new Vector4(1f, 104f, 751f, 211f), 25.033333f,3.5666666f);
		AddChild(myPositionIndicator);

		myPositionIndicator.MoveOffScreen();

		friendsButton = PaperTextButton.CreateNew(5.0f, 1f, TextManager.Text("Leaderboard_Friends"));
		AddChild(friendsButton);
		friendsButton.transform.localPosition = new Vector3(0.5f, 0.5f, -0.3f);

		overallButton = PaperTextButton.CreateNew(5.0f, 1f, TextManager.Text("Leaderboard_Daily"));
		AddChild(overallButton);
		overallButton.transform.localPosition = new Vector3(0.5f, 2f, -0.3f);


		sentanceBeggining = TextMeshBase.CreateNew("fonts/DDcalli_18");
		sentanceBeggining.Text = TextManager.Text("Leaderboard_SentanceStart");
		AddChild(sentanceBeggining);
		sentanceBeggining.DefaultColor = defaultTextBrown;
		sentanceMiddle = TextMeshBase.CreateNew("fonts/DDcalli_18");
		sentanceMiddle.Text = TextManager.Text("Leaderboard_SentanceMiddle");
		AddChild(sentanceMiddle);
		sentanceMiddle.DefaultColor = defaultTextBrown;
		sentanceEnd = TextMeshBase.CreateNew("fonts/DDcalli_18");
		sentanceEnd.Text = TextManager.Text("Leaderboard_SentanceEnd");
		AddChild(sentanceEnd);
		sentanceEnd.DefaultColor = defaultTextBrown;

		// Starts the sentence left of centre by half the combined width of its five pieces plus
		// 0.5; the AlignWith calls below then chain each piece 0.25 after the previous one, so the
		// row sits roughly centred.
		sentanceBeggining.LocalPosition = new UnityEngine.Vector3(HalfWidth - sentanceBeggining.HalfWidth - sentanceMiddle.HalfWidth- sentanceEnd.HalfWidth - overallButton.HalfWidth -friendsButton.HalfWidth - 0.5f, 1.5f);
		friendsButton.AlignWith(sentanceBeggining, sentanceBeggining.Width + 0.25f, 0, 0);
		sentanceMiddle.AlignWith(friendsButton, friendsButton.Width + 0.25f, 0, 0);
		overallButton.AlignWith(sentanceMiddle, sentanceMiddle.Width + 0.25f, 0, 0);
		sentanceEnd.AlignWith(overallButton, overallButton.Width + 0.25f, 0, 0);
	}

	/// <summary>
	/// Row i sits at tableY - i * 1.2 - 1.8; for entry 2 that is 14 - 2.4 - 1.8 = 9.8, at x = 1 -
	/// 1.15 = -0.15.
	/// </summary>
	public void SetPositionIndicator(int entryIndex){
		myPositionIndicator.LocalPosition = new Vector3(tableX-1.15f, tableY - (float)(entryIndex) * entrySpacing - 1.8f, -0.5f);
		myPositionIndicator.NormalisePosition();
	}

	public override void RefreshPanel(){
		
		base.RefreshPanel();

		// Header text sits 3 units above the header sprite's y.
		headerText.transform.localPosition = new Vector3(HalfWidth - headerText.HalfWidth, headerSprite.LocalPosition.y + 3, -0.2f);
		overallButton.Text = DailyLeaderboardHandler.showOverall? TextManager.Text("Leaderboard_Overall") : TextManager.Text("Leaderboard_Daily");
		friendsButton.Text = DailyLeaderboardHandler.showFriends? TextManager.Text("Leaderboard_Friends") : TextManager.Text("Leaderboard_Everyone");

		// Bindings from an earlier refresh carry old offsets and flags in their arguments, so they
		// are cleared before new ones are added.
		friendsButton.ClearAllEvents();
		overallButton.ClearAllEvents();
		firstPageButton.ClearAllEvents();
		lastPageButton.ClearAllEvents();
		myPageButton.ClearAllEvents();
		nextPageButton.ClearAllEvents();
		previousPageButton.ClearAllEvents();

		// The Daily/Overall toggle reopens the leaderboard with showOverall flipped and
		// showFriends kept, then closes this panel; the Friends toggle below flips showFriends
		// instead.
		overallButton.AddEvent(InputEventType.MouseRelease, typeof(ShowLeaderboardEvent), DailyLeaderboardHandler.showFriends, !DailyLeaderboardHandler.showOverall, false);
		overallButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);

		friendsButton.AddEvent(InputEventType.MouseRelease, typeof(ShowLeaderboardEvent), !DailyLeaderboardHandler.showFriends, DailyLeaderboardHandler.showOverall, false);
		// The event argument is the offset of the page to show; 0 is the top page.
		firstPageButton.AddEvent (InputEventType.MouseRelease, typeof (ChangeLeaderboardPageEvent), 0);
		// First and previous are enabled only from the second page on (offset 10 or more).
		firstPageButton.ButtonEnabled = rankOffset > 9;

		// For example rankOffset 20 and totalRanks 45 gives a target of 30, enabled because 30 <
		// 45.
		nextPageButton.AddEvent (InputEventType.MouseRelease, typeof (ChangeLeaderboardPageEvent), rankOffset + 10);
		nextPageButton.ButtonEnabled = rankOffset + 10 < totalRanks;
		
		// -1 stands for the player's own page instead of a fixed offset.
		myPageButton.AddEvent (InputEventType.MouseRelease, typeof (ChangeLeaderboardPageEvent), -1);
		// Enabled when myRank lies outside rankOffset..rankOffset + 10; with offset 20, ranks 19
		// and 31 enable it, rank 25 does not.
		myPageButton.ButtonEnabled = myRank < rankOffset || myRank > (rankOffset + 10);

		previousPageButton.AddEvent (InputEventType.MouseRelease, typeof (ChangeLeaderboardPageEvent), rankOffset - 10);
		previousPageButton.ButtonEnabled = rankOffset > 9;

		// Start of the last page: totalRanks 45 gives CeilToInt(4.5) = 5, so 5 * 10 - 10 = 40;
		// totalRanks 40 gives 30.
		lastPageButton.AddEvent (InputEventType.MouseRelease, typeof (ChangeLeaderboardPageEvent), Mathf.CeilToInt((totalRanks / 10.0f)) * 10 - 10);
		lastPageButton.ButtonEnabled = rankOffset + 10 < totalRanks;

		// Snaps the panel position through NormalisePixels, and the buttons below through
		// NormalisePosition.
		transform.localPosition = DDGameObject.NormalisePixels(LocalPosition);
		
		nextPageButton.NormalisePosition ();
		previousPageButton.NormalisePosition ();
		lastPageButton.NormalisePosition ();
		firstPageButton.NormalisePosition ();
		myPageButton.NormalisePosition ();
	}
	/// <summary>
	/// Unregisters the popup and parks the panel instead of destroying it.
	/// </summary>
	public override void Destroy(){
		EventManager.AddEvent(new UIUnregisterPopupPanelEvent(this));
		MoveOffScreen();
	}

	/// <summary>
	/// Shows the buttons so the player can retry or close; numRows is zeroed before the refresh.
	/// </summary>
	public void SetError(string _message){
		errorPanel.ShowMessage(_message, true);
		numRows = 0;

		RefreshPanel();
	}

	public void SetLoading(){
		// Puts the cover at the world origin, 0.25 in depth from the panel's own z.
		fadeCover.transform.position = new Vector3(0, 0, this.transform.position.z + 0.25f);
		numRows = 0;
		MoveToCenterOfScreen(-3.0f);
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, -3.0f, 0.3f));

		// Reuses the error panel for the loading text, without buttons.
		errorPanel.ShowMessage(TextManager.Text("Leaderboard_Loading"), false);

		RefreshPanel();
	}
}
