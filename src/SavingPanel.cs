using UnityEngine;

/// <summary>
/// Small "Saving" notice that slides up into the bottom-left corner while saves run. The save
/// handler sets backout when the last save is done; the notice then slides away and destroys
/// itself.
/// </summary>
public class SavingPanel : InfoPanelBase
{
	/// <summary>
	/// Set when saving has finished; cleared again if another save starts before the notice is gone.
	/// </summary>
	public bool backout;

	protected TextMeshBase savingText;

	protected const float PANEL_WIDTH = 5f;
	protected const float PANEL_HEIGHT = 1.2f;
	protected const float SHOWN_Y = 0.2f;
	protected const float HIDDEN_Y = -2f;
	protected const float SLIDE_SPEED = 6f;

	public static SavingPanel CreateNew()
	{
		SavingPanel panel = new GameObject("Saving Panel").AddComponent<SavingPanel>();
		panel.PopulatePanel();
		panel.Visible = true;
		panel.backout = false;
		panel.transform.position = new Vector3(0.2f, HIDDEN_Y, -14f);
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		SetBackground(SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(PANEL_WIDTH, PANEL_HEIGHT, 0));

		savingText = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(savingText);
		savingText.Text = textManager.GetText("System_Saving");
		savingText.transform.localPosition = new Vector3(PANEL_WIDTH / 2f - savingText.Width / 2f, PANEL_HEIGHT / 2f + savingText.Height / 2f, -0.1f);
	}

	public override void Update()
	{
		base.Update();
		float targetY = backout ? HIDDEN_Y : SHOWN_Y;
		Vector3 position = transform.position;
		float y = Mathf.MoveTowards(position.y, targetY, SLIDE_SPEED * Time.deltaTime);
		transform.position = new Vector3(position.x, y, position.z);

		if (backout && y <= HIDDEN_Y)
		{
			Destroy();
		}
	}
}
