using UnityEngine;

/// <summary>
/// One of a god's boons on the altar panel: the boon's icon on a frame, its cost under it.
/// Clicking it shows the boon's info panel; a boon already taken or beyond the player's piety
/// shows greyed. SetHighlighted marks the boon whose info is showing.
/// </summary>
public class BoonButton : ButtonBase
{
	public BoonInfo boon;
	public AltarInteraction altar;

	protected AltarInfoPanel altarPanel;
	protected SpriteBase boonIcon;
	protected SpriteBase highlightSprite;
	protected TextMeshBase costText;

	protected const float BUTTON_SIZE = 1.4f;

	public static BoonButton CreateNew(AltarInfoPanel _altarPanel)
	{
		GameObject buttonObject = new GameObject("BoonButton");
		BoonButton button = (BoonButton)buttonObject.AddComponent(typeof(BoonButton));
		button.altarPanel = _altarPanel;

		SpriteLoader loader = SpriteLoader.GetSpriteLoader();
		SpriteBase normal = loader.CreateSprite("textures/UI/panels/AltarPanelSheet", new Vector4(1f, 157f, 43f, 199f), BUTTON_SIZE, BUTTON_SIZE);
		SpriteBase over = loader.CreateSprite("textures/UI/panels/AltarPanelSheet", new Vector4(44f, 157f, 86f, 199f), BUTTON_SIZE, BUTTON_SIZE);
		SpriteBase clicked = loader.CreateSprite("textures/UI/panels/AltarPanelSheet", new Vector4(87f, 157f, 129f, 199f), BUTTON_SIZE, BUTTON_SIZE);
		button.SetSprites(BUTTON_SIZE, BUTTON_SIZE, normal, over, clicked, null);

		button.boonIcon = loader.GetSpriteFromNumber(16384, 1f, 1f);
		button.AddChild(button.boonIcon);
		button.boonIcon.transform.localPosition = new Vector3(0.2f, 0.2f, 0.1f);

		button.highlightSprite = loader.CreateSprite("textures/UI/panels/AltarPanelSheet", new Vector4(130f, 157f, 172f, 199f), BUTTON_SIZE, BUTTON_SIZE);
		button.AddChild(button.highlightSprite);
		button.highlightSprite.transform.localPosition = new Vector3(0f, 0f, 0.05f);
		button.highlightSprite.LockVisibility = true;
		button.highlightSprite.Visible = false;

		button.costText = TextMeshBase.CreateNew("fonts/Harmony", TextManager.DefaultTextColour);
		button.AddChild(button.costText);

		_altarPanel.AddChild(button);
		return button;
	}

	/// <summary>
	/// Shows the boon and makes a click open its info.
	/// </summary>
	public void SetBoon(BoonInfo _boon)
	{
		boon = _boon;
		altar = altarPanel.altar;
		ClearAllEvents();
		AddEvent(InputEventType.MouseRelease, typeof(UIShowBoonInfoPanel), boon, altar);
		ToolTip = boon.name;
		Refresh();
	}

	/// <summary>
	/// Reads the boon again from the god (cost and use change as boons are taken) and updates the
	/// look.
	/// </summary>
	public void Refresh()
	{
		if (altar != null && altar.god != null)
		{
			foreach (BoonInfo godBoon in altar.god.Boons)
			{
				if (godBoon.name == boon.name)
				{
					boon = godBoon;
					break;
				}
			}
		}

		boonIcon.ChangeSpriteTo(boon.spriteNumber, 0f);
		costText.Text = boon.cost.ToString();
		costText.transform.localPosition = new Vector3(width / 2f - costText.Width / 2f, 0.05f + costText.Height, -0.2f);

		bool affordable = GameManager.player == null || GameManager.player.Piety >= boon.cost;
		bool usable = affordable && !(boon.used && !boon.repeatable);
		boonIcon.SetColor(usable ? Color.white : new Color(0.4f, 0.4f, 0.4f), 0f);
	}

	public void SetHighlighted(bool _highlighted)
	{
		highlightSprite.Visible = _highlighted && Visible;
	}
}
