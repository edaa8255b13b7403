/*
 * Shows the overall leaderboard as a ten-row table whose current-streak, best-streak and
 * total-wins columns act as sort buttons. CreateNew keeps one shared panel: it builds the object,
 * headers, buttons and rows only the first time, and on every call re-binds the sort buttons and
 * moves the panel off-screen. SetData copies a page of results into the rows, lights the active
 * sort column, marks the player's own row and then calls RefreshPanel again. PopulatePanel must
 * have run before RefreshPanel or SetData, because both use the buttons and entries it creates.
 */
using System.Collections.Generic;
using UnityEngine;

public class DailyLeaderboardOverallPanel : DailyLeaderboardPanel
{
	// --- Variables ---

	// Singleton
	private static DailyLeaderboardOverallPanel myPanel;

	// Components
	private TextMeshBase nameHeader;
	private TextMeshBase rankHeader;
	private ColumnSortButton currentStreakButton;
	private ColumnSortButton bestStreakButton;
	private ColumnSortButton totalWinsButton;

	// Other
	private OverallLeaderboardEntry[] entries = new OverallLeaderboardEntry[10];

	// --- Functions ---

	// Constructor
	public DailyLeaderboardOverallPanel()
	{
	}

	/// <summary>
	/// create a singleton instance of this class
	/// </summary>
	public static DailyLeaderboardOverallPanel CreateNew()
	{
		// first time creation
		if (myPanel == null)
		{
			// create GameObject
			GameObject panelObj = new GameObject("Overall Leaderboard Panel");

			// Attach this script as a Component
			myPanel = (DailyLeaderboardOverallPanel)panelObj.AddComponent(typeof(DailyLeaderboardOverallPanel));

			// Initialisation
			myPanel.PopulatePanel();
			myPanel.Visible = true;
		}

		// Runs on every call, not only the first, so a reused panel gets fresh sort bindings and
		// starts off-screen.
		myPanel.RefreshPanel();
		myPanel.MoveOffScreen();
		return myPanel;
	}

	protected override void PopulatePanel()
	{
		// Comes first because the inherited headerText, headerFont and headerY are used straight
		// after it.
		base.PopulatePanel();

		headerText.Text = TextManager.Text("Leaderboard_OverallHeading");
		Color headerColour = new Color(0.24f, 0.12f, 0f);

		// rankHeader
		rankHeader = TextMeshBase.CreateNew(headerFont);
		rankHeader.Text = string.Empty;
		AddChild(rankHeader);
		rankHeader.DefaultColor = headerColour;
		rankHeader.transform.localPosition = new Vector3(1f, headerY + rankHeader.Height, -0.1f);

		// nameHeader
		nameHeader = TextMeshBase.CreateNew(headerFont);
		nameHeader.Text = TextManager.Text("Leaderboard_NameColumnHeader");
		AddChild(nameHeader);
		nameHeader.DefaultColor = headerColour;
		nameHeader.transform.localPosition = new Vector3(3f, headerY + nameHeader.Height, -0.1f);

		// currentStreakButton
		currentStreakButton = ColumnSortButton.CreateNew(4f, 1f, 80904, 1f, 1f);
		AddChild(currentStreakButton);
		currentStreakButton.ToolTip = TextManager.Text("Leaderboard_CurrentStreakTooltip");
		currentStreakButton.transform.localPosition = new Vector3(10.73f, headerY, -0.1f);

		// bestStreakButton
		bestStreakButton = ColumnSortButton.CreateNew(4f, 1f, 80903, 1f, 1f);
		AddChild(bestStreakButton);
		bestStreakButton.ToolTip = TextManager.Text("Leaderboard_BestStreakTooltip");
		bestStreakButton.transform.localPosition = new Vector3(14.73f, headerY, -0.1f);

		// totalWinsButton
		totalWinsButton = ColumnSortButton.CreateNew(5.25f, 1f, 80898, 1f, 1f);
		AddChild(totalWinsButton);
		totalWinsButton.ToolTip = TextManager.Text("Leaderboard_TotalWinsTooltip");
		totalWinsButton.transform.localPosition = new Vector3(18.73f, headerY, -0.1f);

		// Other
		currentStreakButton.ToggledOn = true;

		// Create Entries
		for (int i = 0; i < 10; i++)
		{
			entries[i] = OverallLeaderboardEntry.CreateNew(new float[]{ 2f, 10f, 14f, 18f });
			AddChild(entries[i]);
			// Rows step down from 13.4 by entrySpacing each, so the third row (i = 2) sits at 13.4
			// - 2 * entrySpacing.
			entries[i].LocalPosition = new Vector3(1f, 14f - (i * entrySpacing) - 0.6f, -0.1f);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// Misc
		currentStreakButton.ClearAllEvents();
		bestStreakButton.ClearAllEvents();
		totalWinsButton.ClearAllEvents();
		// Each key given to SortLeaderboardEvent is the same string SetData matches against
		// sortColumn to choose the lit button.
		currentStreakButton.AddEvent(InputEventType.MouseRelease, typeof(SortLeaderboardEvent), new object[] { "num_streak" });
		bestStreakButton.AddEvent(InputEventType.MouseRelease, typeof(SortLeaderboardEvent), new object[] { "num_streak_best" });
		totalWinsButton.AddEvent(InputEventType.MouseRelease, typeof(SortLeaderboardEvent), new object[] { "num_won" });
	}

	// Set data
	public void SetData(List<LeaderboardOverallData> _data, int _myRank, int _totalRanks)
	{
		numRows = _data.Count;
		myPositionIndicator.MoveOffScreen();
		errorPanel.Hide();
		// With no rows, every line is blanked and the method returns early, leaving the rank
		// fields, the toggles and the bindings from the last refresh untouched.
		if (numRows == 0)
		{
			for (int i = 0; i < 10; i++)
			{
				entries[i].ClearLine();
			}
			return;
		}

		rankOffset = _data[0].rank;
		myRank = _myRank;
		totalRanks = _totalRanks;

		// A sortColumn that matches none of the three keys leaves the toggles as they were.
		switch (sortColumn)
		{
			case "num_streak":
				currentStreakButton.ToggledOn = true;
				bestStreakButton.ToggledOn = false;
				totalWinsButton.ToggledOn = false;
				break;
			case "num_streak_best":
				currentStreakButton.ToggledOn = false;
				bestStreakButton.ToggledOn = true;
				totalWinsButton.ToggledOn = false;
				break;
			case "num_won":
				currentStreakButton.ToggledOn = false;
				bestStreakButton.ToggledOn = false;
				totalWinsButton.ToggledOn = true;
				break;
		}

		// Only the first ten results are shown and slots past numRows are blanked; with 7 rows,
		// slots 0 to 6 are filled and 7 to 9 cleared.
		for (int i = 0; i < 10; i++)
		{
			if (i < numRows)
			{
				entries[i].SetLine(_data[i]);
				// The data rank is compared with one less than myRank, so a myRank of 5 marks the
				// row whose rank is 4; with no match the indicator stays off-screen from the
				// earlier call.
				if (myRank - 1 == _data[i].rank)
				{
					SetPositionIndicator(i);
				}
			}
			else
			{
				entries[i].ClearLine();
			}
		}

		RefreshPanel();
	}
}
