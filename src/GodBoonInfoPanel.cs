/*
 * Shows details for one altar boon: the god's portrait, the boon name, its piety cost and repeat
 * cost, a repeatable marker, up to seven effect rows and, in touch mode, a button that fires the
 * matching worship, convert, desecrate or boon event. Both CreateNew overloads share one instance.
 * PopulatePanel creates every child widget once, SetBoon stores the boon and altar and loads the
 * images and effect list, and RefreshPanel then sizes the panel and lays it out from top to
 * bottom. RefreshPanel reads boon, altar and effects, so SetBoon must run first; the parameterless
 * CreateNew leaves them unset. Destroy queues a UIHideBoonInfoPanel event rather than tearing the
 * panel down.
 */
using UnityEngine;
using System.Collections.Generic;

public class GodBoonInfoPanel : InfoPanelBase
{
	protected TextMeshBase description;
	protected TextMeshBase header;

	protected TextMeshBase pietyCostText;
	protected TextMeshBase pietyRepeatCostText;
	
	protected SpriteBase portrait;
	protected SpriteBase boonImage;
	protected SpriteBase boonImageBG;
	protected SpriteBase pietyCostSprite;
	protected SpriteBase pietyRepeatCostSprite;
	
	protected BoonInfo boon;
	protected AltarInteraction altar;
	
	protected SpriteBase repeatableSprite;
	protected TextMeshBase repeatableText;
	
	protected EffectButton[] boonEffectButtons;
	protected TextMeshBase[] boonEffectTexts;

	protected List<AppliedEffect> effects;

	protected SpriteBase portraitBG;
	
	protected SpriteBase seperatorHead;
	protected SpriteBase seperatorBody;
	protected SpriteBase buttonBG;
		
	protected PaperTextButton chooseButton;

	/// <summary>
	/// Shared by both CreateNew overloads, so PopulatePanel runs at most once.
	/// </summary>
	private static GodBoonInfoPanel myPanel;

	public GodBoonInfoPanel() : base()
	{}
	
	public AltarInteraction Altar
	{
		get { return (altar); }
	}
	
	public BoonInfo Boon
	{
		get { return (boon); }
	}
	
	public static GodBoonInfoPanel CreateNew ()
	{
		if (myPanel == null)
		{
			GameObject go = new GameObject("BoonInfoPanel");
			GodBoonInfoPanel godPanel = (GodBoonInfoPanel) go.AddComponent(typeof(GodBoonInfoPanel));
			godPanel.Visible = true;
			godPanel.PopulatePanel();
			myPanel = godPanel;
		}
		return (myPanel);
	}
	
	public static GodBoonInfoPanel CreateNew(BoonInfo _boon, AltarInteraction _altar)
	{
		if (myPanel == null)
		{
			GameObject go = new GameObject("BoonInfoPanel");
			GodBoonInfoPanel godPanel = (GodBoonInfoPanel) go.AddComponent(typeof(GodBoonInfoPanel));
			godPanel.PopulatePanel();
			myPanel = godPanel;
		}
		// These calls run on every call, so an existing panel is switched to the new boon and
		// altar and laid out again.
		myPanel.SetBoon(_boon, _altar);
		myPanel.RefreshPanel();
		return (myPanel);
	}

	protected override void PopulatePanel()
	{
		// One colour is shared by every text element on the panel.
		Color defaultColor = new Color(0.24f, 0.12f, 0f);

		description = TextMeshBase.CreateNew();
		description.DefaultColor = defaultColor;
		description.Width = 6.875f;
		description.Alignment = TextAlignment.Center;
		AddChild(description);
		
		header = TextMeshBase.CreateNew("fonts/PortCred_20");
		header.DefaultColor = defaultColor;
		AddChild(header);
		
		boonImage = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(75776, 1f, 1f);
		AddChild(boonImage);
		
		boonImageBG = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(75839, 1f, 1f);
		AddChild(boonImageBG);
		
		// The cost icon and the repeat-cost icon are cut from neighbouring regions of the same
		// sheet, and each is shown 2/3 of a unit square.
		pietyCostSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/AltarPanelSheet",
				new Vector4(113, 314, 133, 334),
				2.0f/3.0f, 2.0f/3.0f);
		AddChild(pietyCostSprite);
		pietyCostText = TextMeshBase.CreateNew("fonts/Harmony");
		pietyCostText.DefaultColor = defaultColor;
		AddChild(pietyCostText);
		
		pietyRepeatCostSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/AltarPanelSheet",
				new Vector4(134, 314, 154, 334),
				2.0f/3.0f, 2.0f/3.0f);
		AddChild(pietyRepeatCostSprite);
		pietyRepeatCostText = TextMeshBase.CreateNew("fonts/Harmony");
		pietyRepeatCostText.DefaultColor = defaultColor;
		AddChild(pietyRepeatCostText);
		
		portrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(18433, 6.5333333f, 3.4f, 0f);
		AddChild(portrait);

		portraitBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/AltarPanelSheet",
				new Vector4(567, 382, 787, 495),
				7.3333335f, 3.7666667f);
		AddChild(portraitBG);
		
		// seperatorHead and seperatorBody use the same sheet region and size; they differ only in
		// where RefreshPanel places them.
		seperatorHead = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/AltarPanelSheet",
				new Vector4(567, 366, 787, 381),
				7.3333335f, 0.5f);
		AddChild(seperatorHead);
		seperatorBody = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/AltarPanelSheet",
				new Vector4(567, 366, 787, 381),
				7.3333335f, 0.5f);
		AddChild(seperatorBody);
		
		buttonBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/AltarPanelSheet",
				new Vector4(567, 307, 787, 365),
				7.3333335f, 1.9333333f);
		AddChild(buttonBG);
		
		// There are seven fixed slots; effects past the seventh are never shown, and RefreshPanel
		// moves unused slots off screen.
		boonEffectButtons = new EffectButton[7];
		boonEffectTexts = new TextMeshBase[7];
		for (int i = 0; i < boonEffectButtons.Length; i++)
		{
			boonEffectButtons[i] = EffectButton.CreateNew();
			AddChild(boonEffectButtons[i]);

			boonEffectTexts[i] = TextMeshBase.CreateNew();
			boonEffectTexts[i].DefaultColor = defaultColor;
			AddChild (boonEffectTexts[i]);
		}
		
		repeatableSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(52328, 2.0f/3.0f, 2.0f/3.0f, 0f);
		AddChild (repeatableSprite);

		// Both marks stay attached with opposite small z offsets; RefreshPanel switches
		// repeatableSprite's own image between 52328 and 52329 rather than toggling the marks.
		SpriteBase checkmarkSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(47104, 2.0f/3.0f, 2.0f/3.0f);
		repeatableSprite.AddChild(checkmarkSprite);
		checkmarkSprite.transform.localPosition = new Vector3(0f, 0f, 0.001f);
		SpriteBase xmarkSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(47176, 2.0f/3.0f, 2.0f/3.0f);
		repeatableSprite.AddChild(xmarkSprite);
		xmarkSprite.transform.localPosition = new Vector3(0f, 0f, -0.001f);
		
		repeatableText = TextMeshBase.CreateNew();
		repeatableText.DefaultColor = defaultColor;
		AddChild (repeatableText);
		
		// This label is replaced in RefreshPanel in touch mode, except for the paladin
		// non-conversion boon, whose button is moved off screen instead.
		chooseButton = PaperTextButton.CreateNew(6f, 1.2f, "Badger", 0);
		AddChild(chooseButton);
	}
	
	public void SetBoon(BoonInfo _boon, AltarInteraction _altar)
	{
		boon = _boon;
		altar = _altar;
		// This list drives both the height sum and the effect rows in RefreshPanel.
		effects = _boon.displayEffects.GetEffectInstanceList();

		portrait.ChangeSpriteTo(altar.god.PortraitNum, 0f);
		// A spriteNumber of zero or below falls back to the altar's own sprite.
		if (boon.spriteNumber > 0)
		{
			boonImage.ChangeSpriteTo(boon.spriteNumber, 0f);
		}
		else
		{
			boonImage.ChangeSpriteTo(altar.SpriteNum, 0f);
		}		
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
				
		header.Text = boon.name;
		pietyCostText.Text = boon.cost.ToString();
		pietyRepeatCostText.Text = "(+" + boon.costIncrease.ToString() + ")";
		
		// isConvert is true for ordinary boons and false for the god's worship, desecrate and
		// convert boons. For those three, the repeatable row is hidden and the effect rows move up
		// one slot.
		bool isConvert = !(boon.Equals(altar.god.WorshipBoon) || boon.Equals(altar.god.DesecrateBoon) || boon.Equals(altar.god.ConvertBoon));

		// Carrying an AgnosticItem swaps the desecrate boon's description for alternative text.
		if (boon.Equals(altar.god.DesecrateBoon) && GameManager.player.Inventory.HasItemType(typeof(AgnosticItem)))
		{
			description.Text = TextManager.getTextManager().GetText("God_Desecrate_Agnostic_Desc");
		}
		else
		{
			description.Text = boon.description;
		}

		// Height adds up the stacked parts from top to bottom. With three effects, an ordinary
		// boon adds 0.7 × 3 = 2.1, while a worship boon adds 0.7 × 2 = 1.4 because its first
		// effect takes the repeatable row. buttonBG height counts only in touch mode.
		Height = 0.2f + header.Height + 0.3f + portrait.Height + 0.9f + description.Height + 0.5f + 0.7f + 0.7f * (isConvert ? effects.Count : effects.Count - 1) + (Controls.TouchMode ? buttonBG.Height : 0f) + 0.2f;
		Width = 7.4666667f;

		
		// The background is recreated on each refresh so it matches the newly computed size.
		SpriteBase bgSprite = SpriteLoader.GetSpriteLoader().CreateSmallPaperSprite(Width, Height, 0);
		SetBackground(bgSprite);

		// The portrait top sits 0.3 below the panel's top edge, and portraitBG is centred
		// vertically on the portrait.
		portrait.transform.localPosition = new Vector3(HalfWidth - portrait.HalfWidth, Height - 0.3f - portrait.Height, -0.1f);
		portraitBG.transform.localPosition = new Vector3(HalfWidth - portraitBG.HalfWidth, portrait.transform.localPosition.y + portrait.HalfHeight - portraitBG.HalfHeight, -0.05f);
			
		header.transform.localPosition = new Vector3(0.4f, portrait.transform.localPosition.y - 0.2f, -0.1f);
		
		// The image and its background share x and y, and their z values of -0.2 and -0.1 keep
		// them separate in depth.
		boonImage.transform.localPosition = new Vector3(Width - boonImage.Width - 0.4f, header.transform.localPosition.y - boonImage.Height - 0.1f, -0.2f);
		boonImageBG.transform.localPosition = new Vector3(Width - boonImage.Width - 0.4f, header.transform.localPosition.y - boonImage.Height - 0.1f, -0.1f);
		
		if (boon.cost > 0)
		{
			// Subtracting -0.1 adds 0.1, so the icon ends up 0.1 higher than if it sat flush below
			// the header.
			pietyCostSprite.transform.localPosition = new Vector3(header.transform.localPosition.x, header.transform.localPosition.y - header.Height - pietyCostSprite.Height - -0.1f, -0.1f);
		}
		else
		{
			// With a cost of 0 the icon goes off screen, but the cost text is still placed
			// relative to wherever the icon ends up.
			pietyCostSprite.MoveOffScreen();
		}
		pietyCostText.transform.localPosition = new Vector3(pietyCostSprite.transform.localPosition.x + pietyCostSprite.Width + 0.05f, 
			pietyCostSprite.transform.localPosition.y + (pietyCostSprite.HalfHeight) + pietyCostText.HalfHeight, -0.1f);
		
		// Repeatable boons place the repeat cost 0.2 after the cost text and use sprite 52329;
		// other boons hide the repeat icon and use 52328.
		if (boon.repeatable)
		{
			pietyRepeatCostSprite.transform.localPosition = new Vector3(pietyCostText.transform.localPosition.x + pietyCostText.Width + 0.2f, 
				pietyCostSprite.transform.localPosition.y, 
				-0.1f);
			repeatableText.Text = TextManager.getTextManager().GetText("God_Boon_Repeatable");
			repeatableSprite.ChangeSpriteTo(52329, 0f);
		}
		else
		{
			pietyRepeatCostSprite.MoveOffScreen();
			repeatableText.Text = TextManager.getTextManager().GetText("God_Boon_Not_Repeatable");
			repeatableSprite.ChangeSpriteTo(52328, 0f);
		}
		pietyRepeatCostText.transform.localPosition = new Vector3(
			pietyRepeatCostSprite.transform.localPosition.x + pietyRepeatCostSprite.Width + 0.05f, 
			pietyRepeatCostSprite.transform.localPosition.y + (pietyRepeatCostSprite.HalfHeight) + pietyRepeatCostText.HalfHeight, -0.1f);
		// The separator sits 0.9 below the bottom of the header, and the description's top is
		// aligned with the separator's y.
		seperatorHead.transform.localPosition = new Vector3(HalfWidth - seperatorHead.HalfWidth, 
			header.transform.localPosition.y - header.Height - 0.9f, -0.1f);
		description.transform.localPosition = new Vector3(HalfWidth - description.HalfWidth, 
			seperatorHead.transform.localPosition.y, -0.1f);
		seperatorBody.transform.localPosition = new Vector3(HalfWidth - seperatorBody.HalfWidth, 
			description.transform.localPosition.y - description.Height - 0.5f, -0.1f);
		// No z is given here, so the row sits at z 0; the effect rows below are offset from this
		// position.
		repeatableSprite.transform.localPosition = new Vector3(0.5f, 
			seperatorBody.transform.localPosition.y - 0.7f);
		repeatableText.transform.localPosition = repeatableSprite.LocalPosition + new Vector3(0.75f, repeatableSprite.HalfHeight + repeatableText.HalfHeight);
		// Only ordinary boons show the repeatable row; worship, convert and desecrate boons hide
		// it.
		repeatableText.Visible = isConvert;
		repeatableSprite.Visible = isConvert;
		
		for (int i = 0; i < boonEffectButtons.Length; i++)
		{
			if (effects.Count > i)
			{
				boonEffectButtons[i].SetEffect(effects[i]);
				// ShortDescription is used unless it is empty, in which case the full Description
				// is shown.
				boonEffectTexts[i].Text = (effects[i].ShortDescription == string.Empty ? effects[i].Description : effects[i].ShortDescription);
				// Row i sits 0.7 × (i + 1) below the repeatable row for ordinary boons and 0.7 × i
				// for the other boons; for i = 2 that is 2.1 versus 1.4.
				boonEffectButtons[i].transform.localPosition = repeatableSprite.transform.localPosition + 
						new Vector3(0f, -(0.7f * (isConvert ? i + 1 : i)));
				boonEffectTexts[i].transform.localPosition = boonEffectButtons[i].transform.localPosition + 
						new Vector3(0.75f, boonEffectButtons[i].HalfHeight + boonEffectTexts[i].HalfHeight);
			}
			else
			{
				boonEffectButtons[i].MoveOffScreen();
				boonEffectTexts[i].MoveOffScreen();
			}
		}

		if (effects.Count > 0)
		{
			// The button sits 0.5 below the last visible effect row; Min caps the index at 6 when
			// there are more than seven effects.
			chooseButton.transform.localPosition = new Vector3(HalfWidth - chooseButton.HalfWidth, 
			                                                   boonEffectButtons[Mathf.Min(effects.Count, boonEffectButtons.Length) - 1].transform.localPosition.y - 0.5f - chooseButton.Height, -0.3f);
			buttonBG.transform.localPosition = new Vector3(HalfWidth - buttonBG.HalfWidth,
			                                               chooseButton.transform.localPosition.y + chooseButton.HalfHeight - buttonBG.HalfHeight, -0.1f);
		}
		else
		{
			// With no effects, the button is placed 0.5 below the bottom of the description
			// instead.
			chooseButton.transform.localPosition = new Vector3(HalfWidth - chooseButton.HalfWidth, 
			                                                   description.transform.localPosition.y - 0.5f - description.Height - chooseButton.Height, -0.3f);
			buttonBG.transform.localPosition = new Vector3(HalfWidth - buttonBG.HalfWidth,
			                                               chooseButton.transform.localPosition.y + chooseButton.HalfHeight - buttonBG.HalfHeight, -0.1f);
		}

		if (Controls.TouchMode)
		{
			// Events are cleared on every refresh so the handlers from earlier boons do not pile
			// up.
			chooseButton.ClearAllEvents();
			if (boon.Equals(ClassPaladin.paladinNonConversionBoon))
			{
				// Only the button moves off screen here; buttonBG stays where it was positioned
				// above.
				chooseButton.MoveOffScreen();
			}
			else if (boon.Equals(altar.god.WorshipBoon))
			{
				chooseButton.AddEvent(InputEventType.MouseRelease, typeof(WorshipGodEvent), altar.god.HandlerType, altar.god);
				chooseButton.ButtonEnabled = altar.CanConvertOrWorship();
				chooseButton.Text = TextManager.getTextManager().GetText("God_Worship");
			}
			else if (boon.Equals(altar.god.ConvertBoon))
			{
				chooseButton.AddEvent(InputEventType.MouseRelease, typeof(ConvertGodEvent), altar.god.HandlerType, altar.god, altar.god.GetConvertCost());
				chooseButton.ButtonEnabled = altar.CanConvertOrWorship();
				chooseButton.Text = TextManager.getTextManager().GetText("God_Convert");
			}
			else if (boon.Equals(altar.god.DesecrateBoon))
			{
				chooseButton.AddEvent(InputEventType.MouseRelease, typeof(AltarSmashEvent), GameManager.player, altar, true);
				chooseButton.ButtonEnabled = altar.CanDesecrate();
				chooseButton.Text = TextManager.getTextManager().GetText("God_Desecrate");
			}
			else
			{
				// Ordinary boons fire their own event type with cost, god and name, and the button
				// is enabled by CanChoose for this god.
				chooseButton.AddEvent(InputEventType.MouseRelease, boon.boonEventType, boon.cost, altar.god, boon.name);
				chooseButton.ButtonEnabled = boon.CanChoose(altar.god);
				chooseButton.Text = TextManager.getTextManager().GetText("God_ChooseBoon");
			}
			// This is added after the branch, so every touch-mode branch, the paladin one
			// included, also raises UIClickBoonChooseButtonEvent.
			chooseButton.AddEvent(InputEventType.MouseRelease, typeof(UIClickBoonChooseButtonEvent));
		}
		else
		{
			// Outside touch mode the button and its background are removed, which matches the
			// Height sum leaving out buttonBG.
			chooseButton.MoveOffScreen();
			buttonBG.MoveOffScreen();
		}
	}

	public override void Destroy()
	{
		// The panel is hidden through the event queue rather than destroyed, so the shared
		// instance survives.
		EventManager.AddEvent(new UIHideBoonInfoPanel());
	}
}
