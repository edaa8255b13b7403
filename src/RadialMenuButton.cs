/*
 * Represents one slice of a radial selection menu that acts on an enemy, a wall or shop grid cell,
 * or the player. CreateNew builds the button's sprites, two edge markers and an overlay icon. One
 * of the SetAs methods then sets the action kind, sort priority, enabled state and charge badge.
 * SetMarkerAngle places the markers around the owning panel. Select registers MouseRelease events
 * and starts a prediction only once between Deselect calls. DoAction fires those events, and
 * CompareTo sorts buttons by priority.
 */
using UnityEngine;

public class RadialMenuButton : ButtonBase, System.IComparable<RadialMenuButton>
{
	/// <summary>
	/// Set by the SetAs methods, or kept from a previous setup if none of them is called.
	/// </summary>
	protected EnemyPanelInteractionType usage;

	protected SpriteBase overlayIcon;
	protected SpriteBase chargeBG;
	protected RadialMenuButtonMarker leftMarker;
	protected RadialMenuButtonMarker rightMarker;
	protected TextMeshBase chargeNum;
	/// <summary>
	/// Backing field for Charges; the setter also rebuilds the badge.
	/// </summary>
	protected int charges;
	/// <summary>
	/// Set only in SetAsItemButton; ButtonEnabled reuses it so the item's tint survives enabling
	/// and disabling.
	/// </summary>
	protected float hueShift;

	protected InventoryItem item;
	protected EnemyBase enemy;

	protected RadialButtonType buttonType;
	/// <summary>
	/// True once Select has built this button's events and prediction. Deselect and every SetAs
	/// method clear it so the next Select rebuilds them.
	/// </summary>
	protected bool predicted;
	protected RadialSelectionPanel myPanel;
	/// <summary>
	/// Sort key used by CompareTo; talk and attack use 1, items use 2 to 7 from GetItemPriority.
	/// </summary>
	protected int priority;

	public RadialMenuButton ()
	{
	}

	protected int Charges
	{
		get { return charges; }
		// Any existing badge is destroyed first, so repeated sets replace it rather than stacking.
		// A value of zero or less leaves no badge. chargeNum and chargeBG are created together, so
		// a non-null chargeNum implies chargeBG exists.
		set {
			charges = value;
			if (chargeNum != null)
			{
				chargeNum.Destroy();
				chargeBG.Destroy();
			}
			if (charges > 0)
			{
				chargeNum = TextMeshBase.CreateNew("fonts/Arial 24");
				chargeNum.Text = "!#w#!" + charges;
				overlayIcon.AddChild(chargeNum);
				chargeNum.transform.localPosition = new Vector3(0, 0+chargeNum.Height, -0.1f);
				
				// The dark backing is sized from the text's measured width and height, so it fits
				// any digit count.
				chargeBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/fog", 20, 20, chargeNum.Width, chargeNum.Height);
				overlayIcon.AddChild(chargeBG);
				chargeBG.SetColor(new Color(0, 0, 0, 0.7f), 0f);
				chargeBG.transform.localPosition = new Vector3(0, 0, -0.05f);
			}
		}
	}

	public override bool ButtonEnabled
	{
		get {
			return base.ButtonEnabled;
		}
		// A disabled button dims its icon to 30% grey but keeps the same hue shift.
		set {
			base.ButtonEnabled = value;
			if (ButtonEnabled)
			{
				overlayIcon.SetColor(Color.white, hueShift);
			}
			else
			{
				overlayIcon.SetColor(new Color(0.3f, 0.3f, 0.3f), hueShift);
			}
		}
	}
	
	public static RadialMenuButton CreateNew(RadialSelectionPanel _panel)
	{
		GameObject go = new GameObject("Radial Menu Button");
		RadialMenuButton rmb = (RadialMenuButton)go.AddComponent(typeof(RadialMenuButton));
		rmb.myPanel = _panel;
		
		rmb.currentSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/Panels/EnemySelectedPanel", 440, 440, 70, 70);
		rmb.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/Panels/EnemySelectedPanel", 440, 365, 70, 70);
		// Clicked shares the mouse-over sprite object, and normal and disabled share
		// currentSprite. Tinting disabledSprite grey therefore also tints the normal look.
		rmb.clickedSprite = rmb.mouseOverSprite;
		rmb.normalSprite = rmb.currentSprite;
		rmb.disabledSprite = rmb.currentSprite;
		rmb.disabledSprite.SetColor(Color.gray, 0f);
		
		rmb.leftMarker = RadialMenuButtonMarker.CreateNew();
		rmb.AddChild(rmb.leftMarker);
		rmb.leftMarker.MoveOffScreen();
		rmb.rightMarker = RadialMenuButtonMarker.CreateNew();
		rmb.AddChild(rmb.rightMarker);
		rmb.rightMarker.MoveOffScreen();
		
		rmb.AddChild(rmb.currentSprite);
		rmb.AddChild(rmb.clickedSprite);
		rmb.AddChild(rmb.mouseOverSprite);
		rmb.AddChild(rmb.normalSprite);
		rmb.AddChild(rmb.disabledSprite);
		
		rmb.Width = 35f/15f;
		rmb.Height = 35f/15f;

		rmb.overlayIcon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(0x2400, 1, 1);
		rmb.AddChild(rmb.overlayIcon);
		// Offsetting by the difference of half sizes centres the icon on the button.
		rmb.overlayIcon.LocalPosition = new Vector3(rmb.HalfWidth - rmb.overlayIcon.HalfWidth, rmb.HalfHeight - rmb.overlayIcon.HalfHeight, -0.1f);
		
		rmb.currentSprite.transform.localPosition = new Vector3(0, 0, 0);

		rmb.PlaySounds = false;

		return rmb;
	}

	public void SetAsTalkButton(EnemyBase _enemy)
	{
		priority = 1;
		enemy = _enemy;
		overlayIcon.ChangeSpriteTo(0xC0B, 0);
		Charges = 0;
		buttonType = RadialButtonType.Talk;
		// The button is enabled only when the path manager reports the enemy's grid cell as
		// reachable.
		ButtonEnabled = GameManager.interfaceManager.pathManager.TestReachability(_enemy.GridPosX, _enemy.GridPosY, false);
		predicted = false;
	}

	public void SetAsAttackButton(EnemyBase _enemy)
	{
		priority = 1;
		enemy = _enemy;
		overlayIcon.ChangeSpriteTo(0xC08, 0);
		Charges = 0;
		buttonType = RadialButtonType.Attack;
		ButtonEnabled = GameManager.interfaceManager.pathManager.TestReachability(_enemy.GridPosX, _enemy.GridPosY, false);
		predicted = false;
	}

	public void SetAsItemButton( InventoryItem _item, RadialTargetType _targetType, EnemyBase _enemy )
	{
		enemy = _enemy;
		item = _item;
		hueShift = item.HueShift;
		// item must be assigned before this call because GetItemPriority reads it.
		priority = GetItemPriority();
		overlayIcon.ChangeSpriteTo(_item.spriteNumber, item.HueShift);
		// An Enemy target whose item cannot be used on enemies falls through to ItemOnPlayer.
		if (_targetType == RadialTargetType.Enemy && _item.CanBeUsedOnEnemies()) {
			buttonType = RadialButtonType.ItemOnEnemy;
		}
		else if (_targetType == RadialTargetType.Wall) {
			buttonType = RadialButtonType.ItemOnWall;
		}
		else if (_targetType == RadialTargetType.Shop) {
			buttonType = RadialButtonType.ItemOnShop;
		}
		else {
			buttonType = RadialButtonType.ItemOnPlayer;
		}
		// Set after the icon change because the badge is parented to overlayIcon.
		Charges = _item.Charges;
		predicted = false;

		ButtonEnabled = _item.CanUseNow();
	}

	private int GetItemPriority()
	{
		// Exact type checks mean subclasses of these item types get their group's default.
		// Example: a fireball glyph gives 2, another glyph 3, a health potion 7, a mana potion 6,
		// another potion 5, and any other item 4.
		if (item.IsGlyph) {
			if (item.GetType() == typeof (FireballGlyph)) {
				return 2;
			}
			return 3;
		}
		else if (item.IsPotion) {
			if (item.GetType() == typeof (HealthPotionItem)) {
				return 7;
			}
			else if (item.GetType() == typeof (ManaPotionItem)) {
				return 6;
			}
			return 5;
		}
		return 4;
	}

	public void SetMarkerAngle(float _sliceAngle, float _anglePerSlice, float _radius)
	{
		// Angles are in radians measured from +y, with x from sin and y from cos. Example: a slice
		// at 0 with π/2 per slice puts the left marker at -π/4 and the right at +π/4 on the circle
		// of _radius. The left marker is rotated a further 180°, and the two differ slightly in z.
		float angle = _sliceAngle - _anglePerSlice * 0.5f;
		leftMarker.Position = myPanel.Position + new Vector3(Mathf.Sin(angle) * _radius, Mathf.Cos(angle) * _radius, -3);
		leftMarker.transform.localRotation = Quaternion.AngleAxis((angle * Mathf.Rad2Deg) - 180, -Vector3.forward);
		angle += _anglePerSlice;
		rightMarker.Position = myPanel.Position + new Vector3(Mathf.Sin(angle) * _radius, Mathf.Cos(angle) * _radius, -3.05f);
		rightMarker.transform.localRotation = Quaternion.AngleAxis(angle * Mathf.Rad2Deg, -Vector3.forward);
	}

	public void Select()
	{
		leftMarker.SetHighlighted(true);
		rightMarker.SetHighlighted(true);

		MouseOver();

		// Events are cleared before being added so reselecting never duplicates them. The
		// prediction runs immediately, while the registered actions wait for MouseRelease.
		if (!predicted) {
			ClearAllEvents();
			EnemyInfoPanel EIP = GameManager.interfaceManager.PanelStack.CurrentPanel as EnemyInfoPanel;
			if (EIP != null) {
				EIP.ResetPredictionBar();
				EIP.ResetPredictionText();
			}
			switch (buttonType) {
				case RadialButtonType.Talk :
					AddEvent (InputEventType.MouseRelease, typeof (MoveNearEvent), enemy.GridPosX, enemy.GridPosY);
					AddEvent (InputEventType.MouseRelease, typeof (PlayerInteractWithEnemyEvent), GameManager.player, enemy);
					EventManager.AddEvent (new EnemyPredictionEvent (GameManager.player, enemy));
					break;
				case RadialButtonType.Attack :
					AddEvent (InputEventType.MouseRelease, typeof (MoveNearEvent), enemy.GridPosX, enemy.GridPosY);
					AddEvent (InputEventType.MouseRelease, typeof (AttackEvent), GameManager.player, enemy);
					EventManager.AddEvent (new EnemyPredictionEvent (GameManager.player, enemy));
					break;
				case RadialButtonType.ItemOnEnemy :
					AddEvent (InputEventType.MouseRelease, typeof (FireItemAtEnemyEvent), item, enemy);
					item.DoEnemyPrediction (GameManager.player, enemy);
					break;
				case RadialButtonType.ItemOnPlayer :
					InventorySlot invSlot = GameManager.player.Inventory.GetItemSlot(item);
					// The use event is added only while the item still sits in an inventory slot.
					if (invSlot != null) {
						AddEvent (InputEventType.MouseRelease, typeof (InventoryTryUseItemEvent), invSlot, item);
						item.MouseOverItem();
					}
					break;
				case RadialButtonType.ItemOnWall :
					AddEvent (InputEventType.MouseRelease, typeof (FireItemAtGridEvent), item, myPanel.gridPos);
					break;
				case RadialButtonType.ItemOnShop :
					AddEvent (InputEventType.MouseRelease, typeof (FireItemAtGridEvent), item, myPanel.gridPos);
					break;
			}

			predicted = true;
		}
	}

	public void Deselect()
	{
		leftMarker.SetHighlighted(false);
		rightMarker.SetHighlighted(false);

		MouseOut();
		// Fires the button's MouseOut events; predicted is reset so the next Select rebuilds
		// events and prediction.
		FireEvent(InputEventType.MouseOut);

		predicted = false;
	}

	/// <summary>
	/// Fires only the MouseRelease events registered by Select, so Select must run first for
	/// anything to happen.
	/// </summary>
	public void DoAction()
	{
		if (ButtonEnabled) {
			FireEvent(InputEventType.MouseRelease);
		}
	}

	/// <summary>
	/// Ascending order puts talk and attack (1) first and health potions (7) last.
	/// </summary>
	public int CompareTo(RadialMenuButton other)
	{
		return priority.CompareTo(other.priority);
	}
}
