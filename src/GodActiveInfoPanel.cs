/*
 * Builds one shared piety log panel that shows the current god's name and a list of piety effects.
 * CreateNew builds it once: it registers a GodActiveInfoPanelHandler with the EventManager, lays
 * out the title, god name and message area, then parks the panel off screen at (-100, -100). Show
 * and Hide move that same object on and off screen, and Destroy only hides it. SetGod and
 * AddGodMessage rely on PopulatePanel having created godNameText, messageBox and godMessages.
 */
using UnityEngine;

public class GodActiveInfoPanel : InfoPanelBase
{
	public DDGameObject messageBox;
	public PietyEffectManager godMessages;

	public TextMeshBase godText;
	public TextMeshBase titleText;
	public TextMeshBase godNameText;

	private GodActiveInfoPanelHandler myHandler;

	/// <summary>
	/// Holds the instance that CreateNew returns; once it is set, later calls reuse the panel and
	/// never rebuild it.
	/// </summary>
	private static GodActiveInfoPanel myPanel;
	private bool showing = false;

	public GodActiveInfoPanel() : base()
	{ }

	public bool Showing {
		get { return showing; }
	}

	protected override void SetupDDGameObject() 
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	public static GodActiveInfoPanel CreateNew()
	{
		if (myPanel == null) {
			GameObject go = new GameObject();
			GodActiveInfoPanel godPanel = (GodActiveInfoPanel) go.AddComponent(typeof(GodActiveInfoPanel));
			godPanel.myHandler = new GodActiveInfoPanelHandler(godPanel);
			EventManager.AddHandler(godPanel.myHandler);
			godPanel.PopulatePanel();
			godPanel.name = "PietyLogPanel";
			godPanel.transform.position = new Vector3(-100f, -100f, 0f);
			myPanel = godPanel;
		}
		return (myPanel);
	}

	public void SetGod(GodBase _god)
	{
		// A missing god and a GodPactmaker god both display as "No God".
		if (_god == null || _god.GetType() == typeof(GodPactmaker))
		{
			godNameText.Text = "No God";
		}
		else
		{
			godNameText.Text = _god.Name;
		}
		
		RefreshPanel();
	}

	protected override void PopulatePanel()
	{
		SpriteBase bgSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29702, 6.9333334f, 9.6f);
		SetBackground(bgSprite);
		
		spriteNumber = 6;

		titleText = TextMeshBase.CreateNew("fonts/DDCalli_24");
		titleText.Text = "!#0.2,0.16,0.2#!" + TextManager.getTextManager().GetText("God_PietyLog");
		titleText.Width = 6.6f;
		AddChild(titleText);
		titleText.transform.localPosition = new Vector3(Width/2f - titleText.Width/2f, 9.3f, -1f);

		godNameText = TextMeshBase.CreateNew("fonts/DDCalli_18");
		godNameText.Text = "No God";
		godNameText.Width = 6.6f;
		AddChild(godNameText);
		godNameText.transform.localPosition = new Vector3(Width/2f - godNameText.Width/2f, 8.5f, -1f);

		tabImageNum = 3087;

		messageBox = DDGameObject.CreateNew(Width - 1f, Height - 2.5f);
		AddChild (messageBox);
		messageBox.transform.localPosition = new Vector3 (0.4f, 0.5f, -0.1f);

		godMessages = new PietyEffectManager ();
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// RefreshPanel uses y 8.3 while PopulatePanel uses 8.5, so after the first refresh the
		// name sits 0.2 lower.
		godNameText.transform.localPosition = new Vector3(Width/2f - godNameText.Width/2f, 8.3f, -1f);
		// The portrait is cleared before it is set, so each refresh lays the messages into
		// messageBox afresh instead of stacking a second portrait.
		godMessages.ClearPortrait ();
		godMessages.SetPortrait (messageBox, 8);
	}

	public void ClearBoldText()
	{
		if (godMessages != null) {
			godMessages.ClearBoldText();
		}
	}

	public void AddGodMessage (PietyEffectBase _effect)
	{
		godMessages.AddEffect (_effect);
	}

	public void Show()
	{
		// Right-aligns the panel against x = 20 using the shared instance's width; for example, a
		// width of 6.9333 gives x ≈ 13.17.
		transform.position = new Vector3(20f - myPanel.width + 0.1f, 6.6f, -5f);
		showing = true;
		
		if (Controls.TouchMode) {
			// In touch mode the panel counts as blocking while it is shown; Hide makes the
			// matching removal.
			GameManager.interfaceManager.AddCompoundBlockingPanel(this);
		}
	}

	public void Hide()
	{
		transform.localPosition = new Vector3(-100f, -100f, 0f);
		showing = false;
		
		if (Controls.TouchMode) {
			GameManager.interfaceManager.RemoveCompoundBlockingPanel(this, true);
		}
	}

	public override void Destroy() 
	{
		// The object is only hidden, so the instance in myPanel stays usable for later CreateNew
		// calls.
		Hide ();
	}

	public override SpriteBase GetTabSprite()
	{
		SpriteBase retVal = base.GetTabSprite();

		if (retVal != null)
		{
			// The anchor is added only when the base class returns a tab sprite, and it sits at
			// that sprite's origin.
			InterfaceAnchor ia = InterfaceAnchor.CreateNew("GodInfoPanelTabAnchor", 1f, 1f);
			retVal.AddChild(ia);
			ia.transform.localPosition = new Vector3(0f, 0f, 0f);
		}

		return (retVal);
	}
}
