/*
 * CreateNew stores the score data, builds the paper background and three text meshes in
 * PopulatePanel, and then fills them in RefreshPanel. RefreshPanel writes to those meshes, so
 * PopulatePanel must run first. Labels and values are two separate eight-line strings joined in
 * the same order, so each value sits on its label's line: labels in the left 60% of the width,
 * values in the right 40%.
 */
using UnityEngine;

/// <summary>
/// The score screen's main panel: how the run ended, where, and the run's numbers (time, damage,
/// experience, levels, tiles, piety, gold spent).
/// </summary>
public class MainStatPanel : InfoPanelBase
{
	protected ScoreData scoreData;
	protected TextMeshBase headingText;
	protected TextMeshBase labelsText;
	protected TextMeshBase valuesText;

	protected const float PANEL_WIDTH = 9f;
	protected const float PANEL_HEIGHT = 8.5f;
	protected const float MARGIN = 0.5f;

	public static MainStatPanel CreateNew(ScoreData _scoreData)
	{
		MainStatPanel panel = new GameObject("MainStatPanel").AddComponent<MainStatPanel>();
		// This must be set before RefreshPanel, which reads it.
		panel.scoreData = _scoreData;
		panel.PopulatePanel();
		panel.Visible = true;
		panel.RefreshPanel();
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, PANEL_HEIGHT, 0));

		headingText = TextMeshBase.CreateNew("fonts/DDcalli_32", TextDefaultColor);
		AddChild(headingText);
		// Heading width is 9 minus two margins, 8 units.
		headingText.Width = PANEL_WIDTH - MARGIN * 2f;

		labelsText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(labelsText);
		labelsText.Width = PANEL_WIDTH * 0.6f;

		valuesText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(valuesText);
		valuesText.Width = PANEL_WIDTH * 0.4f;
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

		string heading;
		// A run not survived reads as defeat whatever victory says; survived without victory is a
		// retreat.
		if (!scoreData.survival)
		{
			heading = textManager.GetText("Score_Heading_Defeat");
		}
		else if (!scoreData.victory)
		{
			heading = textManager.GetText("Score_Heading_Retreat");
		}
		else
		{
			heading = textManager.GetText("Score_Heading_Victory");
		}
		headingText.Text = heading + " " + InfoCarrier.GetInfoCarrier().DungeonName;
		headingText.transform.localPosition = new Vector3(MARGIN, PANEL_HEIGHT - MARGIN, -0.1f);

		// For example, a playTime of 125 gives 2 and 5, shown as "2:05" because seconds are padded
		// to two digits.
		int minutes = scoreData.playTime / 60;
		int seconds = scoreData.playTime % 60;
		labelsText.Text = textManager.GetText("Score_Stat_PlayTime")
			+ "\n" + textManager.GetText("Score_Stat_DamageDealt")
			+ "\n" + textManager.GetText("Score_Stat_DamageTaken")
			+ "\n" + textManager.GetText("Score_Stat_Experience")
			+ "\n" + textManager.GetText("Score_Stat_LevelUps")
			+ "\n" + textManager.GetText("Score_Stat_TilesRevealed")
			+ "\n" + textManager.GetText("Score_Stat_PietyGained")
			+ "\n" + textManager.GetText("Score_Stat_GoldSpent");
		// A negative totalTiles is shown as 0.
		valuesText.Text = minutes + ":" + seconds.ToString("00")
			+ "\n" + scoreData.totalDamageDealt
			+ "\n" + scoreData.totalDamageTaken
			+ "\n" + scoreData.totalXP
			+ "\n" + scoreData.numLevelUps
			+ "\n" + Mathf.Max(0, scoreData.totalTiles)
			+ "\n" + scoreData.pietyGained
			+ "\n" + scoreData.goldSpent;

		// The stat columns start one margin below the heading's bottom; with a heading 1 unit
		// tall, that is 8.5 - 0.5 - 1 - 0.5 = 6.5.
		float top = PANEL_HEIGHT - MARGIN - headingText.Height - MARGIN;
		labelsText.transform.localPosition = new Vector3(MARGIN, top, -0.1f);
		// The values start at x 5.4, where the 60%-wide label column ends.
		valuesText.transform.localPosition = new Vector3(PANEL_WIDTH * 0.6f, top, -0.1f);
	}
}
