/*
 * Shows a monster trophy with its portrait, name, sale value and description, and offers a pick-up
 * button, a sell button, or both. One shared instance is built on first use; CreateNew with an
 * interaction binds it and refreshes. The PickupHandler's trophyExit, trophySold and trophySpawned
 * values decide which buttons appear, where they go, and which one PlayerInteract fires. Destroy
 * only parks the panel off screen, so the static instance stays reusable.
 */
using UnityEngine;

public class EnemyTrophyPanel : InfoPanelBase
{
	public TextMeshBase exitText;
	public TextMeshBase itemName;
	public TextMeshBase goldText;

	public SpriteBase itemPortrait;
	public SpriteBase goldSprite;

	public ButtonBase pickButton;
	public ButtonBase sellButton;

	/// <summary>
	/// Always returns pickButton, even while it is parked off screen.
	/// </summary>
	public ButtonBase MainButton {
		get {
			return pickButton;
		}
	}
	
	public MonsterHeadInteraction interaction;
	
	
	private static EnemyTrophyPanel myPanel;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// The panel is taken off on a move event.
		RemoveOn = RemoveOnEnum.MoveEvent;
	}
	
	/// <summary>
	/// Builds the shared panel if needed and parks it at (-100, -100) without binding an
	/// interaction.
	/// </summary>
	public static EnemyTrophyPanel CreateNew() {
		if (myPanel == null) {
			GameObject oGO = new GameObject();
			EnemyTrophyPanel genericPopup = (EnemyTrophyPanel) oGO.AddComponent(typeof(EnemyTrophyPanel));
			myPanel = genericPopup;
			
			myPanel.PopulatePanel();
		}
		
		myPanel.transform.position = new Vector3(-100, -100, 0);
		return myPanel;
	}
	
	/// <summary>
	/// Reuses the shared panel, binds the interaction, and refreshes; the interaction must be
	/// non-null because RefreshPanel reads it directly.
	/// </summary>
	public static EnemyTrophyPanel CreateNew(MonsterHeadInteraction _item) {
		if (myPanel == null) {
			GameObject oGO = new GameObject();
			EnemyTrophyPanel genericPopup = (EnemyTrophyPanel) oGO.AddComponent(typeof(EnemyTrophyPanel));
			myPanel = genericPopup;
			
			myPanel.PopulatePanel();
		}
		
		myPanel.interaction = _item;
		myPanel.RefreshPanel();
		return myPanel;
	}

	protected override void PopulatePanel() {
		SpriteBase background = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(29697, 6.9333334f, 9.6f);
		SetBackground(background);
		this.spriteNumber = 1;

		// Setup the portrait
		this.itemPortrait = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(43009, 2f, 2f);
		this.AddChild(this.itemPortrait);
		Vector3 portraitPosition = new Vector3(1.5f, 5.5333333f, -0.5f);
		this.itemPortrait.transform.localPosition = portraitPosition;

		// Setup gold
		this.goldSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/BPanelSheet01", new Vector4(484, 50, 513, 79), 29f / 30f, 29f / 30f);
		this.AddChild(this.goldSprite);
		// Sits right of the portrait and is vertically centred on it: with the portrait at x 1.5
		// and width 2, x = 1.5 + 2 + 0.2 = 3.7.
		this.goldSprite.transform.localPosition = new Vector3(this.itemPortrait.transform.localPosition.x + this.itemPortrait.Width + 0.2f, this.itemPortrait.transform.localPosition.y + this.itemPortrait.Height / 2 - this.goldSprite.Height / 2, -0.1f);
		this.goldText = TextMeshBase.CreateNew("fonts/Arial 28");
		this.AddChild(this.goldText);
		this.goldText.transform.localPosition = new Vector3(this.goldSprite.transform.localPosition.x + this.goldSprite.Width + 0.1f, this.goldSprite.transform.localPosition.y + this.goldSprite.Height / 2 + this.goldText.Height / 2, -0.1f);

		// Setup the name
		this.itemName = TextMeshBase.CreateNew("fonts/DDCalli_18");
		this.itemName.Width = 5.6f;
		this.AddChild(this.itemName);
		this.itemName.transform.localPosition =  new Vector3(this.Width / 2 - this.itemName.Width / 2, 8.666667f, -0.2f);

		// Setup exit text
		this.exitText = TextMeshBase.CreateNew("fonts/DDCalli_15");
		this.AddChild(this.exitText);
		this.exitText.Width = 5.6f;
		this.exitText.transform.localPosition = new Vector3(0.8333333f, 5.1666665f, -1f);

		// Setup the buttons
		this.pickButton = PaperTextButton.CreateNew(2.75f, 1.1f, TextManager.getTextManager().GetText("UI_Exit"), 1);
		this.AddChild(this.pickButton);
		this.sellButton = PaperTextButton.CreateNew(2.75f, 1.1f, TextManager.getTextManager().GetText("UI_Sell"), 1);
		this.AddChild(this.sellButton);
	}

	/// <summary>
	/// During a trophy exit, only the pick button can fire, and a disabled pick button fires
	/// nothing. Otherwise the sell button fires if it is enabled.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();
		// pickButton is shown only during a trophy exit; otherwise the sell button is used.
		PickupHandler pickupHandler = (PickupHandler)EventManager.GetHandlerByType(typeof(PickupHandler));
		if (this.pickButton != null && pickupHandler.trophyExit) {
			if (this.pickButton.ButtonEnabled) {
				this.pickButton.FireEvent(InputEventType.MouseRelease);
			}
		} else if (this.sellButton.ButtonEnabled) {
			this.sellButton.FireEvent(InputEventType.MouseRelease);
		}
			
	}
	
	public override void RefreshPanel()
	{
		base.RefreshPanel();
		int portraitNumber = this.interaction.item.SpriteNumber;

		// Masking with -1024 keeps everything above the low ten bits, so 14341 gives base 14336
		// and frame 5, which becomes 43008 | 5 = 43013. Numbers matching neither base replace the
		// portrait with a 2 × 2 clone of the interaction graphic, and the -1 skips the texture
		// setup below.
		if ((this.interaction.item.SpriteNumber & -1024) == 14336) {
			portraitNumber &= 1023;
			portraitNumber |= 43008;
		} else  if ((this.interaction.item.SpriteNumber & -1024) == 15360) {
			portraitNumber &= 1023;
			portraitNumber |= 44032;
		} else {
			portraitNumber = -1;
			this.itemPortrait.Destroy();
			this.itemPortrait = SpriteLoader.GetSpriteLoader().CloneSprite(this.interaction.Graphic, 2f, 2f);
			this.AddChild(this.itemPortrait);
			this.itemPortrait.transform.localPosition = new Vector3(1.5f, 5.5333333f, -0.5f);
		}

		if (portraitNumber != -1) {
			itemPortrait.SetTexture(SpriteLoader.GetSpriteLoader().GetPathFromSpriteNumber(portraitNumber));
			// The sheet comes from the upper bits and the frame from the low ten bits of the
			// remapped number.
			SpriteSheet sheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(portraitNumber & -1024);
			sheet.ChangeSpriteTo(itemPortrait, portraitNumber & 1023);
		}
		// A value is shown only when the trophy's type has an entry; the cast assumes the item is
		// a MonsterHeadItem.
		if (InfoCarrier.GetInfoCarrier().MonsterTrophyValues.ContainsKey(this.interaction.item.GetType()))
		{
			goldText.Text = ((MonsterHeadItem) this.interaction.item).CalcValue().ToString();
		}
		else
		{
			goldText.Text = "???";
		}
		this.goldText.transform.localPosition = new Vector3(this.goldSprite.transform.localPosition.x + this.goldSprite.Width + 0.1f, this.goldSprite.transform.localPosition.y + this.goldSprite.Height / 2 + this.goldText.Height / 2, -0.1f);
		this.itemName.Text = this.interaction.itemName;
		this.itemName.transform.localPosition =  new Vector3(this.Width / 2 - this.itemName.Width / 2, 8.666667f, -0.2f);

		bool doSell = false;
		PickupHandler pickupHandler = (PickupHandler)EventManager.GetHandlerByType(typeof(PickupHandler));
		// Selling is offered outside a trophy exit, or during one while at least two trophies are
		// still unsold. For example, with 3 spawned and 1 sold, 1 < 2 offers selling, but with 2
		// sold only the pick button remains.
		if (!pickupHandler.trophyExit || (pickupHandler.trophyExit && pickupHandler.trophySold < pickupHandler.trophySpawned - 1))
		{
			doSell = true;
		}

		if(doSell) {
			this.exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("InvItemDescription_MonsterHeadPlusSell");
		} else {
			this.exitText.Text = "!#0.24,0.12,0#!" + TextManager.getTextManager().GetText("InvItemDescription_MonsterHead");
		}
		this.exitText.transform.localPosition = new Vector3(0.8333333f, 5.1666665f, -1f);

		// With both buttons, pick goes right at x 3.9 beside sell; alone, it is centred lower at
		// (2.17, 2).
		if (pickupHandler.trophyExit) {
			this.pickButton.ClearAllEvents();
			this.pickButton.AddEvent(InputEventType.MouseRelease, typeof(ItemPickupEvent), this.interaction.item, this.interaction);
			if(doSell) {
				this.pickButton.transform.localPosition =  new Vector3(3.9166667f, 1f, -1f);
			} else {
				this.pickButton.transform.localPosition =  new Vector3(2.1666667f, 2f, -1f);
			}
		} else {
			this.pickButton.transform.localPosition = new Vector3(-100, -100, 0);
		}

		if(doSell) {
			this.sellButton.ClearAllEvents();
			this.sellButton.AddEvent(InputEventType.MouseRelease, typeof(TrophySellEvent), this.interaction);
			this.sellButton.transform.localPosition =  new Vector3(0.7166667f, 1f, -1f);
		} else {
			// The sell button is hidden by parking it off screen.
			this.sellButton.transform.localPosition =  new Vector3(-100, -100f, 1f);

		}

		this.tabImageNum = this.interaction.SpriteNum;
	}
	
	/// <summary>
	/// Parks the panel off screen instead of destroying it, so myPanel stays set and CreateNew
	/// reuses it.
	/// </summary>
	public override void Destroy()
	{
		transform.localPosition = new Vector3(-100, -100);
	}

}
