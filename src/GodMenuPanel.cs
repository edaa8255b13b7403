using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A god's menu, opened from its info: the god's picture, name and description, a button for
/// each boon and, for the boon picked, its description, piety cost and the effects it gives
/// (UISetBoonDescription fills those in). A popup; the close button shuts it, the piety button
/// shows or hides the piety log.
/// </summary>
public class GodMenuPanel : InfoPanelBase
{
	protected GodBase god;
	protected BoonEffectManager effects;

	protected TextMeshBase nameText;
	protected TextMeshBase descriptionText;
	protected TextMeshBase currentText;
	protected TextMeshBase pietyCostDisplay;
	protected DDGameObject effectsPortrait;
	protected PaperTextButton closeButton;
	protected PaperTextButton pietyLogButton;
	protected List<ButtonBase> boonButtons = new List<ButtonBase>();

	protected const float PANEL_WIDTH = 20f;
	protected const float PANEL_HEIGHT = 15f;
	protected const float MARGIN = 0.6f;

	public GodBase God { get { return god; } }

	/// <summary>
	/// The boon description shown; UISetBoonDescription writes it.
	/// </summary>
	public TextMeshBase CurrentText { get { return currentText; } }

	public TextMeshBase PietyCostDisplay { get { return pietyCostDisplay; } }

	/// <summary>
	/// The effects of the boon shown; setting it moves their display onto the panel.
	/// </summary>
	public BoonEffectManager Effects
	{
		get { return effects; }
		set
		{
			effects = value;
			if (effects != null && effects.Portrait != effectsPortrait)
			{
				effects.SetPortrait(effectsPortrait, true);
			}
		}
	}

	public static GodMenuPanel CreateNew(GodBase _god)
	{
		GodMenuPanel panel = new GameObject("GodMenuPanel").AddComponent<GodMenuPanel>();
		panel.god = _god;
		panel.PopulatePanel();
		panel.Visible = true;
		panel.RefreshPanel();
		panel.MoveToCenterOfScreen(-8f);
		return panel;
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}

	protected override void PopulatePanel()
	{
		SetBackground(SpriteLoader.GetSpriteLoader().CreatePaperSprite(PANEL_WIDTH, PANEL_HEIGHT, 2));

		SpriteBase portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(god.PortraitNum, 5f, 2.5f);
		AddChild(portrait);
		portrait.transform.localPosition = new Vector3(MARGIN, PANEL_HEIGHT - MARGIN - 2.5f, -0.1f);

		nameText = TextMeshBase.CreateNew("fonts/DDcalli_32", TextDefaultColor);
		AddChild(nameText);
		nameText.Text = god.Name;
		nameText.transform.localPosition = new Vector3(MARGIN + 5.4f, PANEL_HEIGHT - MARGIN, -0.1f);

		descriptionText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(descriptionText);
		descriptionText.Width = PANEL_WIDTH - MARGIN * 2f - 5.4f;
		descriptionText.Text = god.Description;
		descriptionText.transform.localPosition = new Vector3(MARGIN + 5.4f, PANEL_HEIGHT - MARGIN - nameText.Height - 0.2f, -0.1f);

		// The boons run down the left side.
		float y = PANEL_HEIGHT - MARGIN - 3.4f;
		foreach (BoonInfo boon in god.Boons)
		{
			PaperTextButton boonButton = PaperTextButton.CreateNew(7f, 1f, boon.name, 0, "fonts/DDCalli_18");
			boonButton.AddEvent(InputEventType.MouseRelease, typeof(UISetBoonDescription), this, boon);
			AddChild(boonButton);
			boonButton.transform.localPosition = new Vector3(MARGIN, y - 1f, -0.2f);
			boonButtons.Add(boonButton);
			y -= 1.15f;
		}

		// The boon picked is described on the right.
		currentText = TextMeshBase.CreateNew("fonts/DDCalli_18", TextDefaultColor);
		AddChild(currentText);
		currentText.Width = 9f;
		currentText.transform.localPosition = new Vector3(MARGIN + 8f, PANEL_HEIGHT - MARGIN - 3.4f, -0.1f);
		currentText.Visible = false;

		pietyCostDisplay = TextMeshBase.CreateNew("fonts/DDCalli_24", TextDefaultColor);
		AddChild(pietyCostDisplay);
		pietyCostDisplay.transform.localPosition = new Vector3(PANEL_WIDTH - MARGIN - 3f, MARGIN + 2.4f, -0.1f);
		pietyCostDisplay.Visible = false;

		effectsPortrait = DDGameObject.CreateNew(9f, 3f);
		AddChild(effectsPortrait);
		effectsPortrait.transform.localPosition = new Vector3(MARGIN + 8f, MARGIN + 2.2f, -0.1f);

		closeButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("BuildingPanel_close"), 0, "fonts/DDCalli_18");
		AddChild(closeButton);
		closeButton.transform.localPosition = new Vector3(PANEL_WIDTH - MARGIN - closeButton.Width, MARGIN, -0.2f);
		closeButton.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);

		pietyLogButton = PaperTextButton.CreateNew(3f, 1f, textManager.GetText("God_PietyLog"), 0, "fonts/DDCalli_18");
		AddChild(pietyLogButton);
		pietyLogButton.transform.localPosition = new Vector3(PANEL_WIDTH - MARGIN * 2f - closeButton.Width - pietyLogButton.Width, MARGIN, -0.2f);
		pietyLogButton.AddEvent(InputEventType.MouseRelease, typeof(UIPietyLogToggleEvent));
	}

	public override void Destroy()
	{
		if (effects != null)
		{
			effects.ClearPortrait();
		}
		base.Destroy();
	}
}
