/*
 * Shows a paper notice sized to its message text and centred on world point (13, 10). Assigning
 * Message re-lays out the panel straight away. CreateNew builds the text, lays it out and
 * registers the panel as a popup. Visible is switched on by RefreshPanel, not by CreateNew.
 */
using UnityEngine;

public class ConvertInfoPanel : InfoPanelBase
{
	public TextMeshBase msgText;

	public int width;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public string message;

	public string Message
	{
		get { return message; }
		// The setter calls RefreshPanel, which uses msgText, so it only works after PopulatePanel
		// has run. Writing the public field message skips the relayout.
		set
		{
			message = value;
			RefreshPanel();
		}
	}


	public static ConvertInfoPanel CreateNew(string _message)
	{
		GameObject newgameobj = new GameObject();
		ConvertInfoPanel newPanel = (ConvertInfoPanel) newgameobj.AddComponent(typeof(ConvertInfoPanel));

		newPanel.message = _message;
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(newPanel, 0.3f));
		return newPanel;
	}

	protected override void PopulatePanel()
	{
		transform.position = new Vector3(5.5f, 5, -15);

		msgText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		msgText.DefaultColor = new Color(0.24f, 0.12f, 0f);
		AddChild(msgText);

		float msgLeft = 0.55f;

		msgText.transform.localPosition = new Vector3(msgLeft, 0.45f, -2);
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		msgText.Text = message;

		float paperWidth = msgText.Width;
		SpriteBase newBackGround =
			SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(paperWidth + 0.9f, msgText.Height + 1, 3);

		SetBackground(newBackGround);
		transform.position = new Vector3(13f - Width / 2f, 10f - Height / 2f, transform.position.z);


		// Centres the text vertically in the paper. Example: text 1 high on a background 2 high
		// gives y = 1 + (2 − 1) / 2 = 1.5.
		msgText.transform.localPosition = new Vector3(0.4f, msgText.Height + (backGround.Height - msgText.Height)/2, -1);

		Visible = true;
	}
}
