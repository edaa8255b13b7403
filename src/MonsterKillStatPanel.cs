using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The score screen's tally of the run: the monsters slain and the loot brought home, in rows of
/// pictures, and the gold, which counts up in the given total text.
/// </summary>
public class MonsterKillStatPanel : InfoPanelBase
{
	protected ScoreData scoreData;
	protected LootData lootData;
	protected TextMeshBase totalGoldText;

	protected TextMeshBase killsText;
	protected TextMeshBase lootText;
	protected float shownGold;

	protected const float PANEL_WIDTH = 15.5f;
	protected const float PANEL_HEIGHT = 4.2f;
	protected const float MARGIN = 0.4f;
	protected const float ICON_SIZE = 0.8f;
	protected const float GOLD_COUNT_TIME = 2f;

	public static MonsterKillStatPanel CreateNew(ScoreData _scoreData, LootData _lootData, TextMeshBase _totalGold)
	{
		MonsterKillStatPanel panel = new GameObject("MonsterKillStatPanel").AddComponent<MonsterKillStatPanel>();
		panel.scoreData = _scoreData;
		panel.lootData = _lootData;
		panel.totalGoldText = _totalGold;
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
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, PANEL_HEIGHT, 0));

		List<EnemyBase> kills = new List<EnemyBase>();
		foreach (ActivityListStruct activity in scoreData.activityList)
		{
			if (activity.enemy != null)
			{
				kills.Add(activity.enemy);
			}
		}

		killsText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(killsText);
		killsText.Text = string.Format(textManager.GetText("Score_MonstersSlain"), kills.Count);
		killsText.transform.localPosition = new Vector3(MARGIN, PANEL_HEIGHT - MARGIN, -0.1f);

		float y = PANEL_HEIGHT - MARGIN - killsText.Height - 0.1f - ICON_SIZE;
		AddIconRow(kills.ConvertAll(e => e.GetSprite(ICON_SIZE, ICON_SIZE)), y);

		List<InventoryItem> loot = (lootData.loot != null) ? lootData.loot : new List<InventoryItem>();
		lootText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(lootText);
		lootText.Text = string.Format(textManager.GetText("Score_LootCarried"), loot.Count);
		y -= 0.2f;
		lootText.transform.localPosition = new Vector3(MARGIN, y, -0.1f);
		y -= lootText.Height + 0.1f + ICON_SIZE;
		AddIconRow(loot.ConvertAll(i => i.CreateSprite(ICON_SIZE, ICON_SIZE)), y);

		shownGold = 0f;
		if (totalGoldText != null)
		{
			totalGoldText.Text = "0";
		}
	}

	/// <summary>
	/// Pictures side by side from the left at height _y, as many as fit.
	/// </summary>
	private void AddIconRow(List<SpriteBase> _sprites, float _y)
	{
		int fit = Mathf.FloorToInt((PANEL_WIDTH - MARGIN * 2f) / ICON_SIZE);
		for (int i = 0; i < _sprites.Count; i++)
		{
			if (i >= fit)
			{
				_sprites[i].Destroy();
				continue;
			}
			AddChild(_sprites[i]);
			_sprites[i].transform.localPosition = new Vector3(MARGIN + i * ICON_SIZE, _y, -0.1f);
		}
	}

	/// <summary>
	/// Counts the gold shown up to the run's total over two seconds: the score screen's handler
	/// adds each step to the total text.
	/// </summary>
	public override void Update()
	{
		base.Update();
		if (totalGoldText == null || shownGold >= lootData.goldTotal)
		{
			return;
		}
		int shown = (int)shownGold;
		shownGold = Mathf.Min(lootData.goldTotal, shownGold + Mathf.Max(1f, lootData.goldTotal / GOLD_COUNT_TIME) * Time.deltaTime);
		if ((int)shownGold > shown)
		{
			EventManager.AddEvent(new UIIncreaseGoldTextValue(totalGoldText, (int)shownGold - shown));
		}
	}
}
