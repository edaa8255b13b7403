/*
 * Builds a panel for one god each time CreateNew is called, with no shared instance; it shows the
 * god's text and a Worship button that raises UIGodMenuEvent for that god. CreateNew assigns god
 * before PopulatePanel because PopulatePanel reads it. RefreshPanel then replaces the name shown
 * by PopulatePanel with the god's LastMessage.
 */
using UnityEngine;

public class GodInfoPanel : InfoPanelBase
{
	public TextMeshBase godText;

	public ButtonBase pickButton;

	public GodBase god;

	public GodInfoPanel() : base()
	{ }
	
	protected override void SetupDDGameObject() 
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static GodInfoPanel CreateNew(GodBase _god)
	{
		GameObject go = new GameObject();
		GodInfoPanel godPanel = (GodInfoPanel) go.AddComponent(typeof(GodInfoPanel));
		godPanel.god = _god;
		godPanel.PopulatePanel();
		godPanel.RefreshPanel();
		return (godPanel);
	}

	protected override void PopulatePanel()
	{
		godText = TextMeshBase.CreateNew();
		godText.Text = god.Name;
		godText.Width = 6f;		
		AddChild(godText);
		float edge = 0.55f;
		godText.transform.localPosition = new Vector3(edge, Height - 2f, -1f);

		pickButton = TextButton.CreateNew(3f, 1f, "Worship");
		pickButton.AddEvent(InputEventType.MouseRelease, typeof(UIGodMenuEvent), god);
		AddChild(pickButton);
		pickButton.transform.localPosition = new Vector3(2.5f, 2f, -1f);

		// The panel's tab uses the god's own sprite number.
		tabImageNum = god.SpriteNumber;
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		
		// An interaction fires the same MouseRelease event as clicking, and only while the button
		// is enabled.
		if (pickButton.ButtonEnabled)
		{
			pickButton.FireEvent(InputEventType.MouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// This overwrites the god name that PopulatePanel put in the same text field.
		godText.Text = god.LastMessage;
		Debug.Log("TEXT CHANGED");
	}
}
