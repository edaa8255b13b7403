using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One entry on a codex page: a heading, an optional picture beside it and a body of text, laid
/// out down from the top; Height is the room it takes on the page. Entries the player has not
/// read yet carry the "new" mark until shown.
/// </summary>
public class CodexBasePanel : InfoPanelBase
{
	protected TextMeshBase titleText;
	protected TextMeshBase bodyText;
	protected SpriteBase picture;
	protected DDGameObject newSymbol;

	protected const float PICTURE_GAP = 0.3f;
	protected const float TITLE_GAP = 0.2f;
	protected const float BOTTOM_GAP = 0.5f;

	protected CodexBasePanel()
	{ }

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// The small "new" mark put on entries and chapter buttons not yet read.
	/// </summary>
	public static DDGameObject GetNewSymbol()
	{
		DDGameObject symbol = DDGameObject.CreateNew(0.8f, 0.8f);
		symbol.name = "CodexNewSymbol";
		SpriteBase star = SpriteLoader.GetSpriteLoader().CreateSprite("textures/CodexAtlas", 722, 443, 24, 24);
		symbol.AddChild(star);
		star.transform.localPosition = new Vector3(0f, 0f, -0.05f);
		TextMeshBase label = TextMeshBase.CreateNew("fonts/DDCalli_18", Color.yellow);
		symbol.AddChild(label);
		label.Text = TextManager.Text("Codex_New");
		label.transform.localPosition = new Vector3(0f, 0.8f, -0.1f);
		return symbol;
	}

	/// <summary>
	/// Builds the entry: _picture (may be null) on the left of the heading, the body under both.
	/// Subclasses' factories call it.
	/// </summary>
	protected void Build(string _title, SpriteBase _picture, string _body, float _width)
	{
		width = _width;
		picture = _picture;
		float pictureWidth = (picture != null) ? picture.Width + PICTURE_GAP : 0f;
		float pictureHeight = (picture != null) ? picture.Height : 0f;

		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(titleText);
		titleText.Width = _width - pictureWidth;
		titleText.Text = _title;

		bodyText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(bodyText);
		bodyText.Width = _width;
		bodyText.Text = _body;

		float headHeight = Mathf.Max(pictureHeight, titleText.Height);
		height = headHeight + TITLE_GAP + bodyText.Height + BOTTOM_GAP;

		if (picture != null)
		{
			AddChild(picture);
			picture.transform.localPosition = new Vector3(0f, height - pictureHeight, -0.1f);
		}
		titleText.transform.localPosition = new Vector3(pictureWidth, height, -0.1f);
		bodyText.transform.localPosition = new Vector3(0f, height - headHeight - TITLE_GAP, -0.1f);
	}

	/// <summary>
	/// The entry is on show: a new entry keeps its mark this once and stops being new.
	/// </summary>
	public void MarkAsRead(string _entryKey)
	{
		HashSet<string> newEntries = InfoCarrier.GetInfoCarrier().CodexEntriesNew;
		if (newEntries != null && newEntries.Contains(_entryKey))
		{
			if (newSymbol == null)
			{
				newSymbol = GetNewSymbol();
				AddChild(newSymbol);
				newSymbol.transform.localPosition = new Vector3(width - newSymbol.Width, height - newSymbol.Height, -0.2f);
			}
			newEntries.Remove(_entryKey);
		}
	}
}
