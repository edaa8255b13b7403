/*
 * Shows one day's leaderboard as a ten-row table with sortable damage, XP, piety and time columns,
 * plus buttons that step to the previous or next day. CreateNew keeps one shared panel, building
 * its contents only once and, on every call, re-binding the buttons and moving it off-screen.
 * RefreshPanel writes the chosen date into the heading and binds the day buttons to dayOffset
 * minus and plus one, so it has to run again whenever dayOffset changes. SetData fills the rows
 * from a page of results, uses the first row's seed to pick the prep types every row shows, and
 * ends with RefreshPanel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class DailyLeaderboardWeekdayPanel : DailyLeaderboardPanel
{
	// --- Variables ---

	// Singleton
	private static DailyLeaderboardWeekdayPanel myPanel;

	// Components
	private ButtonBase prevDayButton;
	private ButtonBase nextDayButton;
	private TextMeshBase rankHeader;
	private TextMeshBase nameHeader;
	private TextMeshBase prepsHeader;
	private TextMeshBase noEntriesText;

	// Columns
	private ColumnSortButton xpHeaderButton;
	private ColumnSortButton damageHeaderButton;
	private ColumnSortButton pietyHeaderButton;
	private ColumnSortButton timeHeaderButton;

	// Other
	public int dayOffset;
	/// <summary>
	/// Starts as the local date when the panel is created and is replaced by the date passed to
	/// SetData whenever it receives rows.
	/// </summary>
	private DateTime today = DateTime.Today;
	private WeekdayLeaderboardEntry[] entries = new WeekdayLeaderboardEntry[10];

	// --- Functions ---

	// Constructor
	public DailyLeaderboardWeekdayPanel()
	{
	}

	/// <summary>
	/// create a singleton instance of this class
	/// </summary>
	public static DailyLeaderboardWeekdayPanel CreateNew()
	{
		// first time creation
		if (myPanel == null)
		{
			// create GameObject
			GameObject panelObj = new GameObject("DailyLeaderboardWeekdayPanel");

			// Attach this script as a Component
			myPanel = (DailyLeaderboardWeekdayPanel)panelObj.AddComponent(typeof(DailyLeaderboardWeekdayPanel));

			// Initialisation
			myPanel.PopulatePanel();
			myPanel.Visible = true;
		}
		// Runs on every call, so a reused panel gets fresh bindings and heading and starts
		// off-screen.
		myPanel.RefreshPanel();
		myPanel.MoveOffScreen();
		return myPanel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();

		headerText.Text = TextManager.Text("Leaderboard_DailyHeading");

		// noEntriesText
		noEntriesText = TextMeshBase.CreateNew(headerFont, TextManager.DefaultTextColour);
		noEntriesText.Text = TextManager.Text("Leaderboard_NoEntries");
		AddChild(noEntriesText);
		// Centres the message by taking its half size away from the panel's half size on each
		// axis.
		noEntriesText.LocalPosition = new Vector3(HalfWidth - noEntriesText.HalfWidth, HalfHeight + noEntriesText.HalfHeight);
		noEntriesText.LockVisibility = true;
		// Stays hidden until SetData is handed an empty list.
		noEntriesText.Visible = false;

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
		nameHeader.transform.localPosition = new Vector3(3.75f, headerY + nameHeader.Height, -0.1f);

		// prepsHeader
		prepsHeader = TextMeshBase.CreateNew(headerFont);
		prepsHeader.Text = string.Empty;
		AddChild(prepsHeader);
		prepsHeader.DefaultColor = headerColour;
		prepsHeader.transform.localPosition = new Vector3(9f, headerY + prepsHeader.Height, -0.1f);

		// damageHeaderButton
		damageHeaderButton = ColumnSortButton.CreateNew(2.5f, 1f, 80899, 1f, 1f);
		AddChild(damageHeaderButton);
		damageHeaderButton.ToolTip = TextManager.Text("Leaderboard_DamageTooltip");
		damageHeaderButton.transform.localPosition = new Vector3(14f, headerY, -0.1f);

		// xpHeaderButton
		xpHeaderButton = ColumnSortButton.CreateNew(2.5f, 1f, 80900, 1f, 1f);
		AddChild(xpHeaderButton);
		xpHeaderButton.ToolTip = TextManager.Text("Leaderboard_XPTooltip");
		xpHeaderButton.transform.localPosition = new Vector3(16.5f, headerY, -0.1f);

		// pietyHeaderButton
		pietyHeaderButton = ColumnSortButton.CreateNew(2.5f, 1f, 3087, 1f, 1f);
		AddChild(pietyHeaderButton);
		pietyHeaderButton.ToolTip = TextManager.Text("Leaderboard_PietyTooltip");
		pietyHeaderButton.transform.localPosition = new Vector3(19f, headerY, -0.1f);

		// timeHeaderButton
		timeHeaderButton = ColumnSortButton.CreateNew(2.5f, 1f, 80902, 1f, 1f);
		AddChild(timeHeaderButton);
		timeHeaderButton.ToolTip = TextManager.Text("Leaderboard_TimeTooltip");
		timeHeaderButton.transform.localPosition = new Vector3(21.5f, headerY, -0.1f);
		// Time shows as the sort column until SetData sees a different sortColumn.
		timeHeaderButton.ToggledOn = true;

		// Create Entries
		for (int i = 0; i < 10; i++)
		{
			entries[i] = WeekdayLeaderboardEntry.CreateNew(new float[]{ 2.75f, 13.25f, 15.75f, 18.25f, 20.75f });
			AddChild(entries[i]);
			// Rows step down from 13.4 by entrySpacing each, the same layout as every other row
			// slot.
			entries[i].LocalPosition = new Vector3(1f, 14f - (i * entrySpacing) - 0.6f, -0.1f);
		}

		// prevDayButton
		prevDayButton = ButtonBase.CreateNew(1f, 1f, SpriteSheets.LeaderboardBannerButtons, 0, 2, 4, 6);
		AddChild(prevDayButton);
		prevDayButton.ToolTip = TextManager.Text("Leaderboard_PreviousDayTooltip");
		prevDayButton.transform.localPosition = new Vector3(1.75f, 16.15f, -0.5f);

		// nextDayButton
		nextDayButton = ButtonBase.CreateNew(1f, 1f, SpriteSheets.LeaderboardBannerButtons, 1, 3, 5, 7);
		AddChild(nextDayButton);
		nextDayButton.ToolTip = TextManager.Text("Leaderboard_NextDayTooltip");
		// Mirrors prevDayButton: its right edge sits 1.75 in from the panel's right edge, as the
		// previous button's left edge sits 1.75 in from the left.
		nextDayButton.transform.localPosition = new Vector3(Width - 1.75f - nextDayButton.Width, 16.15f, -0.3f);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		// A dayOffset of -2, for example, shows the date two days before today, written
		// day/month/year.
		headerText.Text = TextManager.Text("Leaderboard_DailyHeading") + " - " + today.AddDays(dayOffset).ToString("dd/MM/yyyy");
		// Clearing before adding leaves one handler per button across repeated refreshes.
		damageHeaderButton.ClearAllEvents();
		xpHeaderButton.ClearAllEvents();
		pietyHeaderButton.ClearAllEvents();
		timeHeaderButton.ClearAllEvents();
		damageHeaderButton.AddEvent(InputEventType.MouseRelease, typeof(SortLeaderboardEvent), new object[] { "num_damage" });
		xpHeaderButton.AddEvent(InputEventType.MouseRelease, typeof(SortLeaderboardEvent), new object[] { "num_xp" });
		pietyHeaderButton.AddEvent(InputEventType.MouseRelease, typeof(SortLeaderboardEvent), new object[] { "num_piety" });
		timeHeaderButton.AddEvent(InputEventType.MouseRelease, typeof(SortLeaderboardEvent), new object[] { "victory" });

		prevDayButton.ClearAllEvents();
		// The target offset is fixed into the event when it is bound, so after dayOffset changes
		// the buttons still aim at the old neighbours until RefreshPanel runs again.
		prevDayButton.AddEvent(InputEventType.MouseRelease, typeof(ChangeLeaderboardDayEvent), new object[] { dayOffset - 1 });
		// Enabled down to an offset of -5, so the earliest day reachable by stepping back is -6,
		// six days before today.
		prevDayButton.ButtonEnabled = dayOffset > -6;

		nextDayButton.ClearAllEvents();
		nextDayButton.AddEvent(InputEventType.MouseRelease, typeof(ChangeLeaderboardDayEvent), new object[] { dayOffset + 1 });
		// Disabled at offset 0, so stepping forward never passes today.
		nextDayButton.ButtonEnabled = dayOffset < 0;
	}

	// Set Data
	public void SetData(List<LeaderboardWeekdayData> _data, int _myRank, int _totalRanks, DateTime _today)
	{
		numRows = _data.Count;
		myPositionIndicator.MoveOffScreen();
		errorPanel.Hide();
		// An empty list shows the no-entries message, blanks every row and returns before the
		// date, rank fields, toggles or heading are updated.
		if (numRows == 0)
		{
			noEntriesText.Visible = true;
			for (int i = 0; i < 10; i++)
			{
				entries[i].ClearLine();
			}
			return;
		}

		noEntriesText.Visible = false;
		rankOffset = _data[0].rank;
		myRank = _myRank;
		totalRanks = _totalRanks;
		// The heading only picks up this date through the RefreshPanel call at the end.
		today = _today;

		// A sortColumn matching none of the four keys leaves the toggles unchanged.
		switch (sortColumn)
		{
			case "num_damage":
				damageHeaderButton.ToggledOn = true;
				xpHeaderButton.ToggledOn = false;
				pietyHeaderButton.ToggledOn = false;
				timeHeaderButton.ToggledOn = false;
				break;
			case "num_xp":
				damageHeaderButton.ToggledOn = false;
				xpHeaderButton.ToggledOn = true;
				pietyHeaderButton.ToggledOn = false;
				timeHeaderButton.ToggledOn = false;
				break;
			case "num_piety":
				damageHeaderButton.ToggledOn = false;
				xpHeaderButton.ToggledOn = false;
				pietyHeaderButton.ToggledOn = true;
				timeHeaderButton.ToggledOn = false;
				break;
			case "victory":
				damageHeaderButton.ToggledOn = false;
				xpHeaderButton.ToggledOn = false;
				pietyHeaderButton.ToggledOn = false;
				timeHeaderButton.ToggledOn = true;
				break;
		}

		// Prep types come from the first row's seed alone and are handed to every row.
		List<Type> prepTypes = DailyRunHandler.ChooseDailyPrepTypes(_data[0].seed);

		// At most ten results are shown; slots past numRows are cleared, so 4 rows fill slots 0 to
		// 3 and blank 4 to 9.
		for (int i = 0; i < 10; i++)
		{
			if (i < numRows)
			{
				entries[i].SetLine(_data[i], prepTypes);
				// The data rank is compared with one less than myRank, so a myRank of 3 marks the
				// row whose rank is 2.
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
