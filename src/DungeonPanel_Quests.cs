/*
 * Lists a dungeon's quests under a header, one button per quest, each raising SetQuestEvent with
 * that quest on release. Unlike the other dungeon panels, every CreateNew call builds a new panel.
 * The quest list must be set before PopulatePanel, which makes a button for each entry.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The quests that can be done in a dungeon, each with a button that takes the quest on.
/// </summary>
public class DungeonPanel_Quests : DungeonPanel_Base
{
	protected List<QuestBase> quests;
	protected TextMeshBase titleText;
	protected List<PaperTextButton> questButtons = new List<PaperTextButton>();

	protected const float ROW_HEIGHT = 1.1f;

	public static DungeonPanel_Quests CreateNew(DungeonInfoPanel _parent, List<QuestBase> _quests)
	{
		DungeonPanel_Quests panel = new GameObject("DungeonPanel_Quests").AddComponent<DungeonPanel_Quests>();
		panel.parentPanel = _parent;
		panel.quests = _quests;
		panel.PopulatePanel();
		panel.RefreshPanel();
		return panel;
	}

	protected override void PopulatePanel()
	{
		titleText = TextMeshBase.CreateNew("fonts/PortCred_20", TextDefaultColor);
		AddChild(titleText);
		titleText.Text = textManager.GetText("Dungeon_Quests_Header");

		// An empty list leaves only the header.
		foreach (QuestBase quest in quests)
		{
			PaperTextButton questButton = PaperTextButton.CreateNew(6f, 1f, quest.Name, 0, "fonts/DDCalli_18");
			questButton.ToolTip = quest.Description;
			questButton.AddEvent(InputEventType.MouseRelease, typeof(SetQuestEvent), quest, quest.Name);
			AddChild(questButton);
			questButtons.Add(questButton);
		}

		base.PopulatePanel();
	}

	public override void RefreshPanel()
	{
		// E.g. three quests and a 0.5-high title give 0.4 + 0.5 + 0.2 + 3.3 + 0.3 = 4.7.
		float height = 0.4f + titleText.Height + 0.2f + questButtons.Count * ROW_HEIGHT + 0.3f;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, height, 1));

		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f, height - 0.4f, -0.1f);
		// y is lowered before each button is placed. With the example above, the title sits at
		// 4.3, y starts at 3.6, and the buttons go to 2.5, 1.4 and 0.3. Rows of 1.1 with 1-high
		// buttons leave gaps of 0.1.
		float y = titleText.transform.localPosition.y - titleText.Height - 0.2f;
		foreach (PaperTextButton questButton in questButtons)
		{
			y -= ROW_HEIGHT;
			questButton.transform.localPosition = new Vector3(Width / 2f - questButton.Width / 2f, y, -0.2f);
		}

		base.RefreshPanel();
		titleText.NormalisePosition();
	}
}
