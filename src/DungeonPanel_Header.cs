/*
 * Builds the top block of a dungeon's info panel: a header sprite with the name over it, the first
 * paragraph of the description, and a line of attempts, wins and completion. Like the details
 * panel, CreateNew keeps one shared instance, builds children only once and re-points it at each
 * parent before RefreshPanel. Refresh sizes the paper background to the text and lays the rows out
 * downwards from the top.
 */
using UnityEngine;

/// <summary>
/// Top of a dungeon's info: its name on the header ribbon, the opening of its description and how
/// often it has been tried and won.
/// </summary>
public class DungeonPanel_Header : DungeonPanel_Base
{
	protected TextMeshBase titleText;
	protected TextMeshBase descText;
	protected TextMeshBase recordText;
	protected SpriteBase headerSprite;

	private static DungeonPanel_Header myPanel;

	public static DungeonPanel_Header CreateNew(DungeonInfoPanel _parent)
	{
		// A destroyed panel also counts as null under Unity's null check and is built again.
		if (myPanel == null)
		{
			myPanel = new GameObject("DungeonPanel_Header").AddComponent<DungeonPanel_Header>();
			myPanel.PopulatePanel();
		}
		myPanel.parentPanel = _parent;
		myPanel.RefreshPanel();
		return myPanel;
	}

	protected override void PopulatePanel()
	{
		headerSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(53261, 6.6666665f, 1.3f);
		AddChild(headerSprite);

		titleText = TextMeshBase.CreateNew("fonts/PortCred_20", Color.white);
		AddChild(titleText);
		titleText.Width = 4.3333335f;

		descText = TextMeshBase.CreateNew("fonts/Arial 24", TextDefaultColor);
		AddChild(descText);
		descText.Width = 6f;

		recordText = TextMeshBase.CreateNew("fonts/Arial 24", TextDefaultColor);
		AddChild(recordText);
		recordText.Width = 6f;

		base.PopulatePanel();
	}

	public override void RefreshPanel()
	{
		DungeonBuildingBase dungeon = parentPanel.Dungeon;
		titleText.Text = dungeon.Name;

		// Only the first paragraph of the description; the details panel has the rest.
		string text = dungeon.Description;
		// The check is > 0, so a description that begins with a blank line is shown whole.
		if (text.IndexOf("\n\n") > 0)
		{
			text = text.Substring(0, text.IndexOf("\n\n"));
		}
		descText.Text = text;
		// The localised format receives attempts, wins and percentage as arguments 0, 1 and 2.
		recordText.Text = string.Format(textManager.GetText("Dungeon_Record"), dungeon.Attempts, dungeon.Wins, dungeon.PercentageComplete);

		// With heights 0.6, 1.5 and 0.5 this gives 0.6 + 0.5 + 1.5 + 0.3 + 0.5 + 0.4 = 3.8; the
		// title gets only 0.2 of top margin.
		float height = titleText.Height + 0.5f + descText.Height + 0.3f + recordText.Height + 0.4f;
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(baseWidth, height, 1));

		headerSprite.transform.localPosition = new Vector3(Width / 2f - headerSprite.Width / 2f - 0.3f, height - headerSprite.Height, -0.1f);
		// The title is shifted 0.4 right of centre and the ribbon sprite 0.3 left.
		titleText.transform.localPosition = new Vector3(Width / 2f - titleText.Width / 2f + 0.4f, height - 0.2f, -0.15f);
		descText.transform.localPosition = new Vector3(Width / 2f - descText.Width / 2f, titleText.transform.localPosition.y - titleText.Height - 0.5f, -0.1f);
		recordText.transform.localPosition = new Vector3(Width / 2f - recordText.Width / 2f, descText.transform.localPosition.y - descText.Height - 0.3f, -0.1f);

		base.RefreshPanel();
		titleText.NormalisePosition();
		descText.NormalisePosition();
		recordText.NormalisePosition();
	}
}
