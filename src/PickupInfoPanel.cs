using UnityEngine;

/// <summary>
/// Panel of an interaction with no panel of its own, chiefly quest points: the pickup's picture,
/// its blurb and a button that raises the quest event. One shared panel, parked off screen when
/// not in use.
/// </summary>
public class PickupInfoPanel : InfoPanelBase
{
	protected PickupInteraction pickup;
	protected SpriteBase pickupSprite;
	protected TextMeshBase blurbText;
	protected PaperTextButton readButton;

	private static PickupInfoPanel myPanel;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.MoveEvent;
	}

	public static PickupInfoPanel CreateNew()
	{
		if (myPanel == null)
		{
			myPanel = new GameObject("PickupInfoPanel").AddComponent<PickupInfoPanel>();
			myPanel.PopulatePanel();
		}
		myPanel.transform.position = new Vector3(-100f, -100f, 0f);
		return myPanel;
	}

	public static PickupInfoPanel CreateNew(PickupInteraction _pickup)
	{
		CreateNew();
		myPanel.pickup = _pickup;
		myPanel.RefreshPanel();
		return myPanel;
	}

	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29706, 6.9333334f, 9.6f));
		spriteNumber = 10;

		blurbText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(blurbText);
		blurbText.Width = Width - 1.2f;

		readButton = PaperTextButton.CreateNew(4f, 1f, string.Empty, 0, "fonts/DDCalli_18");
		AddChild(readButton);
		readButton.transform.localPosition = new Vector3(Width / 2f - readButton.Width / 2f, 0.7f, -1f);
	}

	public override void PlayerInteract()
	{
		base.PlayerInteract();
		if (readButton.ButtonEnabled && readButton.transform.localPosition.x >= 0f)
		{
			readButton.FireEvent(InputEventType.MouseRelease);
		}
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		if (pickup == null)
		{
			return;
		}

		if (pickupSprite != null)
		{
			pickupSprite.Destroy();
			pickupSprite = null;
		}
		tabImageNum = pickup.SpriteNum;
		if (pickup.SpriteNum >= 0)
		{
			pickupSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(pickup.SpriteNum, 2f, 2f);
			AddChild(pickupSprite);
			pickupSprite.transform.localPosition = new Vector3(Width / 2f - 1f, Height - 2.8f, -0.1f);
		}

		readButton.ClearAllEvents();
		QuestInteraction quest = pickup as QuestInteraction;
		if (quest != null)
		{
			blurbText.Text = quest.blurb;
			readButton.Text = quest.read;
			readButton.transform.localPosition = new Vector3(Width / 2f - readButton.Width / 2f, 0.7f, -1f);
			if (quest.questEventType != null)
			{
				readButton.AddEvent(InputEventType.MouseRelease, quest.questEventType, quest);
			}
		}
		else
		{
			blurbText.Text = string.Empty;
			readButton.MoveOffScreen();
		}
		blurbText.transform.localPosition = new Vector3(0.6f, Height - 3.2f, -0.1f);
	}

	/// <summary>
	/// Parked off screen instead of destroyed, so the shared panel stays for the next pickup.
	/// </summary>
	public override void Destroy()
	{
		transform.position = new Vector3(-100f, -100f, 0f);
	}
}
