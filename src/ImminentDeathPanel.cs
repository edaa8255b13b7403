/*
 * Builds the banner hidden above the dungeon, and Update moves it toward a height chosen by
 * sentIn. SendIn and SendOut only flip that flag, so the slide happens over the following frames.
 */
using UnityEngine;

/// <summary>
/// Warning banner across the top of the dungeon that the attack under the mouse would kill the
/// player. SendIn slides it down into view, SendOut slides it back up out of sight.
/// </summary>
public class ImminentDeathPanel : InfoPanelBase
{
	protected TextMeshBase warningText;
	protected bool sentIn;

	protected const float PANEL_WIDTH = 10f;
	protected const float PANEL_HEIGHT = 1.4f;
	/// <summary>
	/// This works out to 18.4, while HIDDEN_Y at 21 lies above the 20-unit dungeon area.
	/// </summary>
	protected const float SHOWN_Y = 20f - PANEL_HEIGHT - 0.2f;
	protected const float HIDDEN_Y = 21f;
	protected const float SLIDE_SPEED = 12f;

	public bool IsSentIn { get { return sentIn; } }

	public static ImminentDeathPanel CreateNew()
	{
		ImminentDeathPanel panel = new GameObject("Imminent Death Panel").AddComponent<ImminentDeathPanel>();
		panel.PopulatePanel();
		// An x of 10 - 5 = 5 centres the 10-wide panel over the dungeon's width.
		panel.transform.position = new Vector3(10f - PANEL_WIDTH / 2f, HIDDEN_Y, -6f);
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Never keeps the panel stack from dropping the banner when the player moves, which the
		// base default of MoveEvent would do.
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), PANEL_WIDTH, PANEL_HEIGHT);
		(backGround as SpriteBase).SetColor(new Color(0.5f, 0f, 0f, 0.85f));

		warningText = TextMeshBase.CreateNew("fonts/DDCalli_24", Color.white);
		AddChild(warningText);
		warningText.Text = textManager.GetText("UI_ImminentDeath");
		warningText.transform.localPosition = new Vector3(PANEL_WIDTH / 2f - warningText.Width / 2f, PANEL_HEIGHT / 2f + warningText.Height / 2f, -0.1f);
	}

	public void SendIn()
	{
		sentIn = true;
	}

	public void SendOut()
	{
		sentIn = false;
	}

	public override void Update()
	{
		base.Update();
		float targetY = sentIn ? SHOWN_Y : HIDDEN_Y;
		Vector3 position = transform.position;
		if (position.y != targetY)
		{
			float step = SLIDE_SPEED * Time.deltaTime;
			// Snapping to the target once within one step stops overshoot, so the exact comparison
			// above ends. At 60 fps a step is 0.2, so the 2.6 drop from 21 to 18.4 takes 13
			// frames.
			float y = (Mathf.Abs(targetY - position.y) <= step) ? targetY : position.y + Mathf.Sign(targetY - position.y) * step;
			transform.position = new Vector3(position.x, y, position.z);
		}
	}
}
