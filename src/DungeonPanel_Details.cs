/*
 * Builds the lower block of a dungeon's info panel: a difficulty line, the description after its
 * first blank line, and a select button that raises SetDungeonEvent. CreateNew keeps one shared
 * instance, builds its children only the first time, and points it at the given parent on every
 * call. RefreshPanel reads parentPanel.Dungeon, sizes a paper background to the content and stacks
 * the children from the top down.
 */
using UnityEngine;

/// <summary>
/// Bottom of a dungeon's info: how hard it is, the rest of its description, and the button that
/// picks it for the next run.
/// </summary>
public class DungeonPanel_Details : DungeonPanel_Base
{
	protected TextMeshBase difficultyText;
	protected TextMeshBase descText;
	protected PaperTextButton selectButton;

	private static DungeonPanel_Details myPanel;

	public static DungeonPanel_Details CreateNew(DungeonInfoPanel _parent)
	{
		// Unity's overloaded null check also treats a destroyed panel as null, so a destroyed one
		// is built again.
		if (myPanel == null)
		{
			myPanel = new GameObject("DungeonPanel_Details").AddComponent<DungeonPanel_Details>();
			myPanel.PopulatePanel();
		}
		myPanel.parentPanel = _parent;
		myPanel.RefreshPanel();
		return myPanel;
	}

	protected override void PopulatePanel()
	{
		difficultyText = TextMeshBase.CreateNew("fonts/PortCred_20", TextDefaultColor);
		AddChild(difficultyText);
		difficultyText.Width = 6f;

		descText = TextMeshBase.CreateNew("fonts/Arial 24", TextDefaultColor);
		AddChild(descText);
		descText.Width = 6f;

		selectButton = PaperTextButton.CreateNew(4f, 1f, textManager.GetText("Kingdom_map_selectDungeon"), UIColor.Green);
		AddChild(selectButton);

		base.PopulatePanel();
	}

	public override void RefreshPanel()
	{
		DungeonBuildingBase dungeon = parentPanel.Dungeon;

		// Easy is the default, so any rating the switch does not match also shows as easy.
		string difficulty = textManager.GetText("Dungeon_DifficultyEasy");
		switch (dungeon.Dungeon.DifficultyRating)
		{
			case Difficulty.Normal:
				difficulty = textManager.GetText("Dungeon_DifficultyNormal");
				break;
			case Difficulty.Hard:
				difficulty = textManager.GetText("Dungeon_DifficultyHard");
				break;
			case Difficulty.Vicious:
				difficulty = textManager.GetText("Dungeon_DifficultyVicious");
				break;
		}
		difficultyText.Text = difficulty;

		string text = dungeon.Description;
		// Keeps only the text after the first blank line; with no break, or a break at position 0,
		// the field is empty.
		descText.Text = (text.IndexOf("\n\n") > 0) ? text.Substring(text.IndexOf("\n\n") + 2) : string.Empty;

		// The panel is reused for every dungeon, so the previous dungeon's event is dropped first;
		// otherwise one click would select several dungeons.
		selectButton.ClearAllEvents();
		selectButton.AddEvent(InputEventType.MouseRelease, typeof(SetDungeonEvent), dungeon.Dungeon, dungeon.Name, false);

		// Margins of 0.4, 0.3, 0.4 and 0.4 around the rows; e.g. text heights 0.5 and 2 with a
		// 1-high button give 5.0, with the difficulty text at 4.6 and the description at 3.8.
		float height = 0.4f + difficultyText.Height + 0.3f + descText.Height + 0.4f + selectButton.Height + 0.4f;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, height, 1));

		difficultyText.transform.localPosition = new Vector3(Width / 2f - difficultyText.Width / 2f, height - 0.4f, -0.1f);
		descText.transform.localPosition = new Vector3(Width / 2f - descText.Width / 2f, difficultyText.transform.localPosition.y - difficultyText.Height - 0.3f, -0.1f);
		selectButton.transform.localPosition = new Vector3(Width / 2f - selectButton.Width / 2f, 0.4f, -0.2f);

		base.RefreshPanel();
		difficultyText.NormalisePosition();
		descText.NormalisePosition();
	}
}
