/*
 * Builds a paper-backed score panel listing the accolades held in a ScoreData: one row per
 * accolade, each with a badge button whose tooltip is the accolade's description, its name, and
 * its score aligned to the right edge. CreateNew is the entry point, because it stores scoreData
 * before PopulatePanel reads it and only then makes the panel visible. The panel height grows with
 * the accolade count, and rows are laid out top-down under the title by a y cursor that drops one
 * ROW_HEIGHT per accolade. With no accolades, a single line of "none" text fills the one reserved
 * row.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The score screen's badges: a row of the accolades the run earned, each with its picture,
/// name and score; hovering one shows what it was for.
/// </summary>
public class BadgesStatPanel : InfoPanelBase
{
	protected ScoreData scoreData;
	protected TextMeshBase titleText;
	protected List<ButtonBase> badgeButtons = new List<ButtonBase>();

	protected const float PANEL_WIDTH = 9f;
	protected const float MARGIN = 0.4f;
	protected const float BADGE_SIZE = 1f;
	protected const float ROW_HEIGHT = 1.2f;

	public static BadgesStatPanel CreateNew(ScoreData _scoreData)
	{
		BadgesStatPanel panel = new GameObject("BadgesStatPanel").AddComponent<BadgesStatPanel>();
		panel.scoreData = _scoreData;
		panel.PopulatePanel();
		panel.Visible = true;
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		List<AccoladeBase> accolades = scoreData.accolades;
		// Reserves at least one row, so the empty-case message still has room.
		int rows = Mathf.Max(1, accolades.Count);
		// For example, 3 accolades give 0.4 + 1 + 3 × 1.2 + 0.4 = 5.4 units of height, where the 1
		// is the band below the top margin kept for the title.
		float panelHeight = MARGIN + 1f + rows * ROW_HEIGHT + MARGIN;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, panelHeight, 0));

		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(titleText);
		titleText.Text = textManager.GetText("Score_Badges_Header");
		titleText.transform.localPosition = new Vector3(MARGIN, panelHeight - MARGIN, -0.1f);

		// The first row starts one ROW_HEIGHT below the title band. For a 5.4-high panel that is
		// 5.4 − 0.4 − 1 − 1.2 = 2.8.
		float y = panelHeight - MARGIN - 1f - ROW_HEIGHT;
		if (accolades.Count == 0)
		{
			TextMeshBase noneText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
			AddChild(noneText);
			noneText.Text = textManager.GetText("Score_Badges_None");
			noneText.transform.localPosition = new Vector3(MARGIN, y + noneText.Height, -0.1f);
			return;
		}

		foreach (AccoladeBase accolade in accolades)
		{
			ButtonBase badge = ButtonBase.CreateNew(BADGE_SIZE, BADGE_SIZE, accolade.GetSprite());
			badge.PlaySounds = false;
			badge.ToolTip = accolade.Description;
			AddChild(badge);
			badge.transform.localPosition = new Vector3(MARGIN, y, -0.1f);
			badgeButtons.Add(badge);

			TextMeshBase nameText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
			AddChild(nameText);
			nameText.Text = accolade.Name;
			nameText.transform.localPosition = new Vector3(MARGIN + BADGE_SIZE + 0.3f, y + BADGE_SIZE / 2f + nameText.Height / 2f, -0.1f);

			TextMeshBase scoreText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
			AddChild(scoreText);
			scoreText.Text = accolade.Score.ToString();
			// Subtracting the text's width places its right end on the right margin, so scores of
			// any length line up.
			scoreText.transform.localPosition = new Vector3(PANEL_WIDTH - MARGIN - scoreText.Width, y + BADGE_SIZE / 2f + scoreText.Height / 2f, -0.1f);

			y -= ROW_HEIGHT;
		}
	}
}
