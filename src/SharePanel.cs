/*
 * Keeps one lazily built popup with a button per share platform. GetPanel builds it off screen
 * once and refreshes it on each call; Show and Hide register it as a popup and move it to the
 * centre or away.
 */
using UnityEngine;

public class SharePanel : InfoPanelBase
{

	SharePlatform[] sharePlatforms = new SharePlatform[] {
		SharePlatform.Facebook,
		SharePlatform.Twitter
	};

	PaperTextButton[] platformButtons;

	private static SharePanel instance;

	public SharePanel()
	{

	}

	public static SharePanel GetPanel()
	{
		if(instance == null)
		{
			instance = new GameObject().AddComponent<SharePanel>();
			instance.PopulatePanel();
			instance.MoveOffScreen();
			instance.Visible = true;
		}

		instance.RefreshPanel();

		return instance;
	}
		
	protected override void PopulatePanel()
	{
		base.PopulatePanel ();

		Width = 10f;
		Height = 10f;

		platformButtons = new PaperTextButton[sharePlatforms.Length];
		for (int i = 0; i < sharePlatforms.Length; i++)
		{
			platformButtons[i] = PaperTextButton.CreateNew(4f, 1f, sharePlatforms[i].ToString(), 0);
			AddChild(platformButtons[i]);

			// Stacks buttons downward from the centre line, 1.25 apart: the first at HalfHeight,
			// the second at HalfHeight - 1.25.
			platformButtons[i].LocalPosition = new Vector3(HalfWidth - platformButtons[i].HalfWidth, HalfHeight -1* 1.25f * (i) );

			// Releasing a button queues a ShareScoreEvent with that platform, a fixed text and a
			// new 32 by 32 texture.
			platformButtons[i].AddEvent(InputEventType.MouseRelease, typeof(ShareScoreEvent), new object[] { sharePlatforms[i], "SHARE THIS THING", new Texture2D(32, 32) });
		}

		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(Width, Height, 2));
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();

	}

	
	public void Show()
	{
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));

		MoveToCenterOfScreen(-2f);
	}

	public void Hide()
	{
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));
		MoveOffScreen();
	}
}
