/*
 * Shows a single, reused panel for the currently selected enemy, with a portrait, health and
 * damage, a main "do action" button, a drawer of action buttons and a short list of recently used
 * actions. CreateNew builds the panel once, stores it in a static field and rebinds it to a new
 * enemy on later calls. RefreshPanel rebuilds the portrait, stats and drawer buttons, but only
 * while this panel is on top of the panel stack. RepopulateButtons fills slot 0 with attack or
 * talk and later slots with usable combat items, then lays out the slots and the recent-use
 * buttons from lastUsedButtonQueue. The SetActionButton methods restyle the do-action button as
 * actions are chosen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Fields below are built once in PopulatePanel and reused each time the panel is bound to a new
/// enemy.
/// </summary>
public class EnemySelectedInfoPanel : EnemyInfoPanel
{
	protected SpriteBase drawerPanel; //the drawer panel the buttons are attached to
	protected ItemDrawerPanel drawer;
	/// <summary>
	/// Holds at least as many entries as drawerItemButtons, padded by RepopulateButtons to a
	/// multiple of 3.
	/// </summary>
	protected List<SpriteBase> drawerItemBGs; //each item slot needs a BG sprite
	/// <summary>
	/// Index 0 is always the attack or talk button, and item buttons start at index 1. The list
	/// only grows, since RepopulateButtons adds buttons when items outnumber slots.
	/// </summary>
	protected List<EnemyDrawerToggleButton> drawerItemButtons;
	/// <summary>
	/// Always exactly three buttons, mirroring the first three entries of lastUsedButtonQueue.
	/// </summary>
	protected List<EnemyDrawerToggleButton> drawerItemQuickUseButtons;
	/// <summary>
	/// Most recent first: AddToLastUsedQueue inserts at index 0, so index 0 feeds the top quick-use
	/// button.
	/// </summary>
	protected List<SetEnemyPanelActionEvent> lastUsedButtonQueue;

	protected GhostButton portraitGhostButton;
	protected GhostButton effectsGhostButton;
	protected ToggleButtonGroup itemGroup; //a good midway point is a group that the other button groups attach to as children, this is it for item buttons, so the rest can be easily accessed throughout the code
	protected ToggleButtonGroup quickUseGroup; 

	protected ToggleButton quickUseVisibleButton;
	protected TextMeshBase quickUseVisibleLabel;

	protected TextMeshBase quickUseLabel;

	protected ButtonBase doActionButton;
	protected SpriteBase doActionSprite;
	protected SpriteBase doActionEffectSprite;
	protected TextMeshBase doActionName;
	protected TextMeshBase doActionEffect;
	protected List<SpriteBase> doActionSpriteOverlays;
	protected List<SpriteBase> doActionEffectOverlays;

	protected DDGameObject myParticleAnchor;

	/// <summary>
	/// Column step and row step in local units, used by the slot grid layout in RepopulateButtons.
	/// </summary>
	protected float widthPerColomn = 1.5f;
	protected float heightPerRow = 1.4f;
	/// <summary>
	/// Row step for the three quick-use buttons, kept separate from the main grid.
	/// </summary>
	protected float heightPerRow_quickUse = 1.45f;

	/// <summary>
	/// Copy of the enemy's effects drawn over the portrait, filled by SetShadowEffects only while
	/// the drawer is open.
	/// </summary>
	protected EffectManager shadowPortraitEffectManager;

	protected bool keyboardSupport;
	public bool noFightPrediction;

	/// <summary>
	/// The one shared instance. Both CreateNew overloads build it only if it is still null.
	/// </summary>
	private static EnemySelectedInfoPanel myPanel;

#region "Accessor setters/getters"
	public ItemDrawerPanel ItemDrawer
	{
		get { return drawer;	}
	}

	public StatBarSpriteDisplay HealthBar
	{
		get{	return healthBar;	}
		set { healthBar = value; }
	}

	public ButtonBase DoActionButton
	{
		get { return doActionButton; }
	}

	public List<EnemyDrawerToggleButton> AllItemButtons
	{
		get { return drawerItemButtons; }
	}

	public DDGameObject ParticleAnchor
	{
		get { return myParticleAnchor; }
	}

	/// <summary>
	/// The incoming value is ignored. Assigning any text just moves the inherited prediction text
	/// off screen.
	/// </summary>
	public override string PredictionText
	{
		set{ predictionText.MoveOffScreen(); }
	}
#endregion

#region "Create/Destroy"

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Never removed automatically, so the static instance can be handed out again by
		// CreateNew.
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Returns the shared panel without binding an enemy, resets its drawer and parks it at (-100,
	/// -100), outside the visible area.
	/// </summary>
	public static EnemySelectedInfoPanel CreateNew()
	{
		if(myPanel == null)
		{
			GameObject panelObj = new GameObject("EnemySelectedInfoPanel");
			EnemySelectedInfoPanel panel = (EnemySelectedInfoPanel)panelObj.AddComponent(typeof(EnemySelectedInfoPanel));
			panel.PopulatePanel();
			// The handler is created after PopulatePanel and is registered once with EventManager.
			// Later calls reuse it rather than adding a second handler.
			panel.panelHandler = new EnemySelectInfoPanelHandler(panel);
			EventManager.AddHandler(panel.panelHandler);

			myPanel = panel;
		}
        myPanel.drawer.Reset();

		myPanel.transform.position = new Vector3(-100f, -100f, 0f);

		return myPanel;
	}

	/// <summary>
	/// Binds the shared panel to _enemy. It clears the handler's previous event and the do-action
	/// button's bindings first, so handlers from the last enemy cannot fire. It then queues an
	/// attack action as the default selection.
	/// </summary>
	public static EnemySelectedInfoPanel CreateNew(EnemyBase _enemy)
	{
        if (myPanel == null)
        {
            GameObject panelObj = new GameObject("EnemySelectedInfoPanel");
            EnemySelectedInfoPanel panel = (EnemySelectedInfoPanel)panelObj.AddComponent(typeof(EnemySelectedInfoPanel));
            panel.PopulatePanel();
            panel.panelHandler = new EnemySelectInfoPanelHandler(panel);
            EventManager.AddHandler(panel.panelHandler);

            myPanel = panel;
        }
		(myPanel.panelHandler as EnemySelectInfoPanelHandler).ClearPreviousEvent();
		// Clearing here matters because the queued SetEnemyPanelActionEvent below is expected to
		// rebind the button for the new enemy.
		myPanel.doActionButton.ClearAllEvents();

		myPanel.enemy = _enemy;
		myPanel.SetEffects();
		myPanel.SetLevelSprite();

		// Keeps the tab image in step with the enemy's sprite number and hue.
		myPanel.tabImageNum = _enemy.SpriteNum;
		myPanel.tabImageHue = _enemy.HueShift;

		EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.attack));

        myPanel.drawer.Reset();

		return myPanel;
    }

	/// <summary>
	/// Builds every child once: background, ghost buttons, drawer, the do-action button with its
	/// icons and overlays, and the slot and quick-use buttons. Re-running it would duplicate all of
	/// these children.
	/// </summary>
	protected override void PopulatePanel()
	{
		base.PopulatePanel();

		SpriteBase background = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel",
			new Vector4(1, 1, 209, 289),
			6.93333333f, 9.6f);

		SetBackground(background);

		// The inherited portrait cover is destroyed, so the portrait is drawn uncovered at the new
		// offset.
		portraitCover.Destroy();
		portrait.transform.localPosition = new Vector3(4f, 5.8f, portrait.transform.localPosition.z);

		shadowPortraitEffectManager = new EffectManager(Affects.None);

		predictionLabelText.MoveOffScreen();
		// Starts false on every new panel, since the panel is built only once.
		noFightPrediction = false;

		//this ghost button is for toggling the drawer, 
		portraitGhostButton = GhostButton.CreateNew(portrait.Width, portrait.Height);
		// Children are added before positioning, so the world position copied from the portrait
		// lands the ghost button exactly over it.
		AddChild(portraitGhostButton);
		portraitGhostButton.transform.position = portrait.transform.position;

		//this ghost button is for viewing effects
		effectsGhostButton = GhostButton.CreateNew(4.5f, 3.8f);
		AddChild(effectsGhostButton);
		effectsGhostButton.transform.localPosition = new Vector3(0.7f, 0.56f, 1);

	//this panel is where items appear
        drawer = ItemDrawerPanel.CreateNew(this, out drawerPanel);
        DDGameObject drawerQuickUsePanel = drawer.QuickUsePanel;


	//add the "do action" button, with its layout
		doActionButton = ButtonBase.CreateNew(3.5f, 2.5f, SpriteSheets.EnemySelectedButtonSheet, 0, 1, 2, 3);
		AddChild(doActionButton);
		doActionButton.transform.localPosition = new Vector3(0.6f, 6.3f, -0.5f);

		doActionSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(1024);
		doActionButton.AddChild(doActionSprite);
		doActionSprite.transform.localPosition = new Vector3(0.3f, 1f + 0.15f, -0.3f);

			doActionName = TextMeshBase.CreateNew("fonts/Harmony");
			doActionButton.AddChild(doActionName);
			doActionName.Text = textManager.GetText("UI_CombatButtonVerb_HIT");
			// Centres the label under the icon and drops it 0.1 below the icon's bottom edge.
			doActionName.transform.localPosition = new Vector3( doActionSprite.RightPos_Local + doActionSprite.HalfWidth - doActionName.HalfWidth,
				                                                doActionSprite.BottomPos_Local - 0.10f,
																-0.1f);

		doActionSpriteOverlays = new List<SpriteBase>();
		// Four overlays per icon, one per corner slot used by SetActionButtonVerb and
		// SetActionButtonEffect.
		for(int i=0; i<4; i++)
		{
			doActionSpriteOverlays.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 47104, 0.5f ) );
			doActionSprite.AddChild(doActionSpriteOverlays[i]);
		}

		doActionEffectSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21504);
		doActionButton.AddChild(doActionEffectSprite);
		doActionEffectSprite.transform.localPosition = new Vector3(1.7f, 1f + 0.15f, -0.3f);

			doActionEffect = TextMeshBase.CreateNew("fonts/Harmony");
			doActionButton.AddChild(doActionEffect);
			doActionEffect.Text = textManager.GetText("UI_CombatPrediction_SAFE");
			doActionEffect.transform.localPosition = new Vector3( doActionEffectSprite.RightPos_Local + doActionEffectSprite.HalfWidth - doActionEffect.HalfWidth,
																doActionEffectSprite.BottomPos_Local - 0.10f,
																-0.1f);

		doActionEffectOverlays = new List<SpriteBase>();
		for(int i=0; i<4; i++)
		{
			doActionEffectOverlays.Add( SpriteLoader.GetSpriteLoader().GetSpriteFromNumber( 47104, 0.5f ) );
			doActionEffectSprite.AddChild(doActionEffectOverlays[i]);
		}


		//add position controller to attach enemy particles to
		myParticleAnchor = DDGameObject.CreateNew(0, 0);
		AddChild(myParticleAnchor);
		myParticleAnchor.transform.localPosition = new Vector3(2.1f, 7.8f, -0.1f);
		myParticleAnchor.name = "particleAnchor";

	//populate button lists
		EnemyDrawerToggleButton btn = null;
		SpriteBase item = null;

		SpriteBase bg = null;

		drawerItemButtons = new List<EnemyDrawerToggleButton>();
		drawerItemBGs = new List<SpriteBase>();

		//add the buttons to the group
		itemGroup = new ToggleButtonGroup();
		// Turning a button off inside the group does not fire its toggle-off event, so only the
		// newly selected button reports a change.
		itemGroup.FireToggleOff = false;

		// Nine starting slots. RepopulateButtons appends more when more items qualify.
		for(int i=0; i<9; i++)
		{
			btn = EnemyDrawerToggleButton.CreateNew();
			item = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(25612);
			btn.OverlayIcon = item;
			drawerItemButtons.Add(btn);
			drawerPanel.AddChild(btn);

			// Every drawer button gets this component pointing back at the drawer.
			ItemDrawerPanelPassThrough passThruComponent = btn.gameObject.AddComponent<ItemDrawerPanelPassThrough>();
			passThruComponent.ParentDrawer = drawer;

			//ADD BUTTONS TO LIST GROUP
			itemGroup.AddButton(btn);
			// Clicking an already selected slot leaves it toggled on.
			btn.ToggleOffOnClick = false;

			bg = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel",
				new Vector4(1, 443, 53, 495),
				1.733333333333f, 1.733333333333f);
			drawerPanel.AddChild(bg);
			drawerItemBGs.Add(bg);

		}


		drawerItemQuickUseButtons = new List<EnemyDrawerToggleButton>();
		quickUseGroup = new ToggleButtonGroup();
		quickUseGroup.FireToggleOff = false;
		// Quick-use buttons start off screen and are only placed by RepopulateButtons when the
		// drawer's ShowRecent flag is set.
		for(int i=0; i<3; i++)
		{
			btn = EnemyDrawerToggleButton.CreateNew();
			item = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(25612);
			btn.OverlayIcon = item;
			drawerItemQuickUseButtons.Add(btn);
			drawer.QuickUsePanel.AddChild(btn);

			ItemDrawerPanelPassThrough passThruComponent = btn.gameObject.AddComponent<ItemDrawerPanelPassThrough>();
			passThruComponent.ParentDrawer = drawer;

			//ADD BUTTONS TO LIST GROUP
			quickUseGroup.AddButton(btn);
			btn.ToggleOffOnClick = false;

			btn.MoveOffScreen();
		}


		lastUsedButtonQueue = new List<SetEnemyPanelActionEvent>();

		SpriteBase onButtonBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel",
			new Vector4(286, 344, 315, 373),
			0.966666667f, 0.966666667f);
		SpriteBase offButtonBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel",
			new Vector4(316, 344, 345, 373),
			0.966666667f, 0.966666667f);
		SpriteBase hoverButtonBG = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel",
			new Vector4(346, 344, 375, 373),
			0.966666667f, 0.966666667f);
		// The hover sprite is passed twice, once for each toggle state.
		quickUseVisibleButton = ToggleButton.CreateNew(0.96666667f, 0.96666667f, onButtonBG, hoverButtonBG, offButtonBG, hoverButtonBG);
		drawerPanel.AddChild(quickUseVisibleButton);
		// Releasing the toggle raises ToggleQuickUseVisibleEvent, which can lead to
		// ToggleQuickUseVisible flipping drawer.ShowRecent.
		quickUseVisibleButton.AddEvent(InputEventType.MouseRelease, typeof(ToggleQuickUseVisibleEvent));

		quickUseVisibleLabel = TextMeshBase.CreateNew("fonts/Harmony");
		quickUseVisibleLabel.DefaultColor = TextDefaultColor;
		drawerPanel.AddChild(quickUseVisibleLabel);
		// Rotated 90 degrees so the label runs vertically beside the toggle. RefreshPanel
		// positions it in touch mode.
		quickUseVisibleLabel.transform.Rotate(new Vector3(0,0,1), 90);
		quickUseVisibleLabel.Text = "!#0.24,0.12,0#!Show recent";


		quickUseLabel = TextMeshBase.CreateNew("fonts/Harmony");
		quickUseLabel.DefaultColor = TextDefaultColor;
		drawerQuickUsePanel.AddChild(quickUseLabel);
		quickUseLabel.Text = "Recent";
		// Pinned 0.15 below the top edge of the quick-use panel.
		quickUseLabel.transform.localPosition = new Vector3(0.3f, drawerQuickUsePanel.Height - 0.15f, -0.1f);
		quickUseLabel.NormaliseAllPixels();
	}

	/// <summary>
	/// Triggers the do-action button as if released, but only when it is enabled.
	/// </summary>
	public override void PlayerInteract()
	{
		base.PlayerInteract();

		if(doActionButton.ButtonEnabled)
		{
			// The SetEnemyDrawerEvent binding is removed first, so firing the release does not run
			// that event.
			doActionButton.RemoveEvent(InputEventType.MouseRelease, typeof(SetEnemyDrawerEvent));
			doActionButton.FireEvent(InputEventType.MouseRelease);
		}
	}
#endregion

	/// <summary>
	/// Does nothing when no enemy is bound.
	/// </summary>
	public override void RefreshPanel()
	{
		if(enemy == null)
		{
			return;
		}

		// Closes the panel when the enemy is on a grid other than the current one, or stands on a
		// tile that is not revealed.
		if(enemy.ParentLevel != GameManager.gridManager.CurrentGrid || !enemy.ParentLevel.IsRevealed(enemy.GridPosX, enemy.GridPosY))
		{
			EventManager.AddEvent(new CloseSelectedPanelEvent());
			return;
		}

		quickUseVisibleLabel.NormalisePosition();

		// All rebinding and rebuilding happens only while this panel is top of the panel stack.
		// The effects text and touch toggle below are updated either way.
		if(GameManager.interfaceManager.PanelStack.CurrentPanel == this)
		{
			SetEffects();

			// Queued before the ghost buttons are rebound, and cleared before re-adding so
			// bindings from an earlier refresh do not pile up.
			EventManager.AddEvent(new RemoveClickHandlerEvent());

			portraitGhostButton.ClearAllEvents();
			portraitGhostButton.AddEvent(InputEventType.MouseRelease, typeof(ToggleEnemyDrawerEvent));

		    effectsGhostButton.ClearAllEvents();

			// A click hides the drawer with true, while a release or aborted drag hides it with
			// false. A drag that ends with a release sets the drawer instead.
			effectsGhostButton.AddEvent(InputEventType.MouseClick, typeof(HideEnemyDrawerEvent), true);

			effectsGhostButton.AddEvent(InputEventType.MouseRelease, typeof(HideEnemyDrawerEvent), false);

			effectsGhostButton.AddEvent(InputEventType.MouseDragAborted, typeof(HideEnemyDrawerEvent), false);
			effectsGhostButton.AddEvent(InputEventType.MouseDragRelease, typeof(SetEnemyDrawerEvent), false);

			string portraitSpriteName = enemy.GetPortrait_SpriteName();

			portrait.SetTexture(portraitSpriteName, enemy.HueShift);

			// Swapping UVs 0 with 1 and 2 with 3 mirrors the portrait. Doing the swap twice
			// restores it, so spriteFlipped records the current state and the swap runs only when
			// the enemy's flip differs from it.
			if(enemy.SpriteFlipped != spriteFlipped)
			{
				spriteFlipped = enemy.SpriteFlipped;

				Mesh mesh = ((MeshFilter)portrait.GetComponent(typeof(MeshFilter))).mesh;
				Vector2[] uv = new Vector2[4];
				uv[0] = mesh.uv[1];
				uv[1] = mesh.uv[0];
				uv[2] = mesh.uv[3];
				uv[3] = mesh.uv[2];
				mesh.uv = uv;
			}

			nameText.Text = "!#0.24,0.12,0#!" + enemy.Name;
			// Centres the name across the panel width at a fixed height.
			nameText.transform.localPosition = new Vector3(Width/2 - nameText.Width/2 , 9.266666f, -0.5f);

			dmgText.Text = "!#0.24,0.12,0#!" + enemy.Damage.ToString();
			// Centres the damage text on x = 2.4667.
			dmgText.transform.localPosition = new Vector3(2.466666666f - dmgText.Width / 2, 6.333333333f, -0.5f);

			SetLevelSprite();

			healthBar.MaxValue = enemy.HealthMax;
			healthBar.CurrentValue = enemy.Health;

			ResetPredictionText();		//calculate a new player prediction, whether he has gotten a new turn or some other thing has happened like an enemy woke up and attacked
			ResetPredictionBar();

			// Buttons are rebuilt from the current inventory on every refresh, so items gained or
			// used since the last turn show up.
			RepopulateButtons();
			RefreshButtonUsability();
		}
			
		if(Enemy.Effects.Count > 0)
		{
			noEffectsText.Visible = false;
		}
		else
		{
			noEffectsText.Visible = true;
		}

		if(Controls.TouchMode)
		{
			quickUseVisibleButton.ToggledOn = drawer.ShowRecent;
			quickUseVisibleButton.MouseUp();
			// Places the toggle 0.1 to the right of the last background slot, so it follows the
			// grid as slots are added.
			quickUseVisibleButton.transform.localPosition = new Vector3(drawerItemBGs[drawerItemBGs.Count - 1].transform.localPosition.x + drawerItemBGs[drawerItemBGs.Count-1].Width + 0.1f, 0.5f, -0.3f);
			quickUseVisibleLabel.transform.localPosition = new Vector3(	quickUseVisibleButton.transform.localPosition.x + 0.21f,
				1.5f,
				-0.1f);
		}
		else
		{
			quickUseVisibleButton.MoveOffScreen();
			quickUseVisibleLabel.MoveOffScreen();
		}
	}

	public override void SetEffects()
	{
		base.SetEffects();
		SetShadowEffects();
	}

	/// <summary>
	/// The shadow portrait is always cleared first and only redrawn while the drawer is open. When
	/// the enemy is null its parent effect manager is detached. When the enemy has zero or less
	/// health no portrait is set.
	/// </summary>
	public void SetShadowEffects()
	{
		shadowPortraitEffectManager.ClearPortrait();

		if(drawer.IsOpen)
		{
			if(enemy != null)
			{
				shadowPortraitEffectManager.ParentEffectManager = enemy.Effects;

				if(portrait != null && enemy.Health > 0)
				{
					shadowPortraitEffectManager.SetPortrait(portrait, false);
				}
			}
			else
			{
				shadowPortraitEffectManager.ParentEffectManager = null;
			}
		}
	}

	/// <summary>
	/// Expects enemy to be set. It rebuilds in three passes: first the slot contents, then the grid
	/// layout, then the quick-use buttons. Finally it tells the drawer how many item slots were
	/// filled.
	/// </summary>
	public void RepopulateButtons()
	{
		// Reachability of the enemy's tile decides which buttons are greyed. Greying changes only
		// the icon colour, while the events are still bound.
		bool canBeTargetedRemotely = GameManager.interfaceManager.pathManager.TestReachability(enemy.GridPosX, enemy.GridPosY);

		// Every slot is first parked off screen and reset to an empty item interaction. Only slots
		// filled below are moved back into view by the layout pass.
		foreach(EnemyDrawerToggleButton itemButton in drawerItemButtons)
		{
			itemButton.transform.localPosition = new Vector3(-100f, -100f, 0);
			itemButton.InteractionType = EnemyPanelInteractionType.item;
			itemButton.InteractionItem = null;
		}

		// A PacifistEffect on the enemy turns slot 0 into talk instead of attack, and skips every
		// item slot.
		if(!enemy.Effects.CheckEffect(typeof(PacifistEffect)))
		{
			SpriteBase attackSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3080);
			drawerItemButtons[0].OverlayIcon = attackSprite;
			drawerItemButtons[0].OverlayIcon.SetColor(Color.white);

			drawerItemButtons[0].ClearAllEvents();
			// In touch mode a release selects the action. With a mouse, hovering selects it and
			// releasing runs it through PlayerInteractPanelEvent.
			if(Controls.TouchMode)
			{
				drawerItemButtons[0].AddEvent(InputEventType.MouseRelease, typeof(RemoveClickHandlerEvent));
				drawerItemButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SetEnemyPanelActionEvent), EnemyPanelInteractionType.attack);
			}
			else
			{
				drawerItemButtons[0].AddEvent(InputEventType.MouseOver, typeof(RemoveClickHandlerEvent));
				drawerItemButtons[0].AddEvent(InputEventType.MouseOver, typeof(SetEnemyPanelActionEvent), EnemyPanelInteractionType.attack);
				drawerItemButtons[0].AddEvent(InputEventType.MouseRelease, typeof(PlayerInteractPanelEvent), this);
			}
			drawerItemButtons[0].InteractionType = EnemyPanelInteractionType.attack;
			drawerItemButtons[0].InteractionItem = null;
		}
		else
		{
			SpriteBase talkSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3083);
			drawerItemButtons[0].OverlayIcon = talkSprite;


			drawerItemButtons[0].OverlayIcon.SetColor(Color.white);

			drawerItemButtons[0].ClearAllEvents();

			if(Controls.TouchMode)
			{
				drawerItemButtons[0].AddEvent(InputEventType.MouseRelease, typeof(RemoveClickHandlerEvent));
				drawerItemButtons[0].AddEvent(InputEventType.MouseRelease, typeof(SetEnemyPanelActionEvent), EnemyPanelInteractionType.talk);
			}
			else
			{
				drawerItemButtons[0].AddEvent(InputEventType.MouseOver, typeof(RemoveClickHandlerEvent));
				drawerItemButtons[0].AddEvent(InputEventType.MouseOver, typeof(SetEnemyPanelActionEvent), EnemyPanelInteractionType.talk);
				drawerItemButtons[0].AddEvent(InputEventType.MouseRelease, typeof(PlayerInteractPanelEvent), this);
			}
			drawerItemButtons[0].InteractionType = EnemyPanelInteractionType.talk;
			drawerItemButtons[0].InteractionItem = null;
		}

		if(!canBeTargetedRemotely)
		{
			drawerItemButtons[0].OverlayIcon.SetColor(Color.grey);
		}

		// Item types already given a slot. Only the first item of each type gets one.
		List<Type> doActions = new List<Type>();
		// Number of item slots filled, and also the index of the slot last written, since slot 0
		// is taken by attack or talk.
		int count = 0;
		//once get to panels i've already done, spawn an item or ability or whatever in another panel
		if(!enemy.Effects.CheckEffect(typeof(PacifistEffect)))
		{
				for(int i=0; i<GameManager.player.Inventory.NumSlots; i++)
				{
					foreach(InventoryItem item in GameManager.player.Inventory.GetSlot(i).GetAllItems())
					{
						if((item.UseType & InventoryItemUseInfo.Combat) != InventoryItemUseInfo.Combat)
						{
							continue;
						}

						// An item qualifies when it is usable and either targets enemies or is
						// used on the player. Combat-only items reach this point because the check
						// above skips everything else.
						bool doAction = item.Usable
										& (((item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted
										&& (item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy)
										|| (item.UseType & InventoryItemUseInfo.Player) == InventoryItemUseInfo.Player);

						//make sure a type of special item that is limited to one doesn't exist more than once in the list
						//i.e. only allow one hand, one hat, one shield, because can wear multiple of each
						if(doActions.Contains(item.GetType()))
						{
							doAction = false;
						}

						if(doAction)
						{
							doActions.Add(item.GetType());

							count += 1;

							// When count reaches the list length a new button is appended, and it
							// lands at index count. With 9 slots, the 9th qualifying item creates
							// slot index 9.
							if(count >= drawerItemButtons.Count)
							{
								EnemyDrawerToggleButton newButton = EnemyDrawerToggleButton.CreateNew();

								SpriteBase slotSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(item.SpriteNumber, 1f, 1f, item.HueShift);
								newButton.OverlayIcon = slotSprite;

								drawerItemButtons.Add(newButton);
								drawerPanel.AddChild(newButton);

								ItemDrawerPanelPassThrough passThruComponent = (ItemDrawerPanelPassThrough)newButton.gameObject.AddComponent(typeof(ItemDrawerPanelPassThrough));
								passThruComponent.ParentDrawer = drawer;

								//ADD BUTTONS TO LIST GROUP
								itemGroup.AddButton(newButton);
								newButton.ToggleOffOnClick = false;

								if(drawerItemBGs.Count < drawerItemButtons.Count)
								{
									SpriteBase bg = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel",
										new Vector4(1, 443, 53, 495),
										1.733333333333f, 1.733333333333f);
									drawerPanel.AddChild(bg);
									drawerItemBGs.Add(bg);
								}

								// Pads the BG list to a multiple of 3. For example, 10 buttons
								// give 10 BGs, then padding adds 2 more for 12 backgrounds.
								while(drawerItemBGs.Count % 3 != 0)
								{
									SpriteBase bg = SpriteLoader.GetSpriteLoader().CreateSprite("textures/UI/panels/EnemySelectedPanel",
										new Vector4(1, 443, 53, 495),
										1.733333333333f, 1.733333333333f);
									drawerPanel.AddChild(bg);
									drawerItemBGs.Add(bg);
								}
							}
							else
							{
								SpriteBase spriteToSwitch = drawerItemButtons[count].OverlayIcon;
								// The low 10 bits of the sprite number index into a sheet whose
								// base is the remaining bits. For example, sprite number 2050
								// gives sheet 2048 and index 2.
								SpriteSheet newSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(item.spriteNumber & ~1023);
								spriteToSwitch.SetTexture(SpriteLoader.GetSpriteLoader().GetPathFromSpriteNumber(item.spriteNumber), item.HueShift);
								newSheet.ChangeSpriteTo(spriteToSwitch, item.spriteNumber & 1023);

								drawerItemButtons[count].OverlayIcon.SetColor(Color.white, item.HueShift);
							}

							drawerItemButtons[count].Charges = item.Charges;

							drawerItemButtons[count].ClearAllEvents();

							if(Controls.TouchMode)
							{
								drawerItemButtons[count].AddEvent(InputEventType.MouseRelease, typeof(RemoveClickHandlerEvent));
								drawerItemButtons[count].AddEvent(InputEventType.MouseRelease, typeof(SetEnemyPanelActionEvent), EnemyPanelInteractionType.item, item);
							}
							else
							{
								drawerItemButtons[count].AddEvent(InputEventType.MouseOver, typeof(RemoveClickHandlerEvent));
								drawerItemButtons[count].AddEvent(InputEventType.MouseOver, typeof(SetEnemyPanelActionEvent), EnemyPanelInteractionType.item, item);
								drawerItemButtons[count].AddEvent(InputEventType.MouseRelease, typeof(PlayerInteractPanelEvent), this);

								// With a mouse, moving off an item reverts the selection to
								// attack.
								drawerItemButtons[count].AddEvent(InputEventType.MouseOut, typeof(RemoveClickHandlerEvent));
								drawerItemButtons[count].AddEvent(InputEventType.MouseOut, typeof(SetEnemyPanelActionEvent), EnemyPanelInteractionType.attack);
							}
							drawerItemButtons[count].InteractionType = EnemyPanelInteractionType.item;
							drawerItemButtons[count].InteractionItem = item;

							drawerItemButtons[count].ShowAsUsable();

							// Items that cannot be used now are shown as unusable and greyed.
							if(!item.CanUseNow())
							{
								drawerItemButtons[count].ShowAsUnusable();
								drawerItemButtons[count].OverlayIcon.SetColor(Color.grey, item.HueShift);
							}

							// Melee items aimed at an enemy are greyed when its tile is
							// unreachable. Ranged items stay white.
							if((item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted
								&& (item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy
								&& (item.UseType & InventoryItemUseInfo.Ranged) != InventoryItemUseInfo.Ranged
								&& !canBeTargetedRemotely)
							{
								drawerItemButtons[count].OverlayIcon.SetColor(Color.grey, item.HueShift);
							}
						}
					}
				}
		}

		// Rows fit in the drawer height and are filled top down, then column by column. With a
		// height of 4.5, rows = floor(4.5 / 1.4) = 3, so slot 3 starts column 1 at row 1. Each row
		// sits at y = Height - 0.5 - 1.4 * row.
		int itemNumRows = Mathf.FloorToInt(drawerPanel.Height / heightPerRow) ;
		int currentColumnNum = 0;
		int currentRowNum = 1;
		float btnStartX = 0.9f;
		float btnStartY = 0.5f;
		float btnStartX_qcikUse = 0.3f;
		float bgOffsetX = 0.5f * 0.066666667f;
		float bgOffsetY = 0.5f * 0.133333333f;
		Vector3 pos;
		for(int i=0; i<drawerItemBGs.Count; i++)
		{
			pos = new Vector3(btnStartX + widthPerColomn * currentColumnNum, drawerPanel.Height - btnStartY - (heightPerRow*currentRowNum), -0.3f);
			// Each BG is centred on slot 0's button size, nudged by half of 0.0667 in x and half
			// of 0.1333 in y.
			drawerItemBGs[i].transform.localPosition = new Vector3(pos.x + bgOffsetX + drawerItemButtons[0].HalfWidth - drawerItemBGs[i].HalfWidth, pos.y + bgOffsetY + drawerItemButtons[0].HalfHeight - drawerItemBGs[i].HalfHeight, -0.1f);
			// Only filled slots, indices 0 to count, are moved into the grid. Padding BGs still
			// show as empty cells.
			if(i <= count)
			{
				drawerItemButtons[i].transform.localPosition = pos;
			}

			currentRowNum += 1;
			if(currentRowNum > itemNumRows)
			{
				currentRowNum = 1;
				currentColumnNum += 1;
			}
		}


		// Drops recent item entries whose item type is no longer in the inventory. The index is
		// stepped back after each removal so the next entry is not skipped.
		for(int i=0; i<lastUsedButtonQueue.Count; i++)
		{
			if(lastUsedButtonQueue[i].interactionType == EnemyPanelInteractionType.item
			&& !GameManager.player.Inventory.HasItemType(lastUsedButtonQueue[i].item.GetType()))
			{
				lastUsedButtonQueue.RemoveAt(i);
				i -= 1;
			}
		}

		for(int i=0; i<3; i++)
		{
			if(!drawer.ShowRecent)
			{
				drawerItemQuickUseButtons[i].MoveOffScreen();
			}
			else
			{
				drawerItemQuickUseButtons[i].transform.localPosition = new Vector3(btnStartX_qcikUse, drawerPanel.Height - 0.6f - (heightPerRow_quickUse * (1+i)), -0.3f);
			}

			drawerItemQuickUseButtons[i].ClearAllEvents();

			// A quick-use button is active only when the queue has an entry for its position and
			// the enemy has no PacifistEffect. Otherwise its icon is hidden and it is disabled.
			if(lastUsedButtonQueue.Count > i
			&& !enemy.Effects.CheckEffect(typeof(PacifistEffect)))
			{
				drawerItemQuickUseButtons[i].AddEvent(InputEventType.MouseRelease, typeof(RemoveClickHandlerEvent));
				if(lastUsedButtonQueue[i].item != null)
				{
					drawerItemQuickUseButtons[i].AddEvent(InputEventType.MouseRelease, typeof(SetEnemyPanelActionEvent), lastUsedButtonQueue[i].interactionType, lastUsedButtonQueue[i].item);
				}
				else
				{
					drawerItemQuickUseButtons[i].AddEvent(InputEventType.MouseRelease, typeof(SetEnemyPanelActionEvent), lastUsedButtonQueue[i].interactionType);
				}

				drawerItemQuickUseButtons[i].InteractionType = lastUsedButtonQueue[i].interactionType;
				drawerItemQuickUseButtons[i].InteractionItem = lastUsedButtonQueue[i].item;

				drawerItemQuickUseButtons[i].OverlayIcon.Visible = true;
				drawerItemQuickUseButtons[i].ButtonEnabled = true;

				if(lastUsedButtonQueue[i].interactionType == EnemyPanelInteractionType.attack)
				{
					SpriteBase attackSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(3080);
					drawerItemQuickUseButtons[i].OverlayIcon = attackSprite;

					if(!canBeTargetedRemotely)
					{
						drawerItemQuickUseButtons[i].OverlayIcon.SetColor(Color.grey);
					}
				}

				if(lastUsedButtonQueue[i].interactionType == EnemyPanelInteractionType.item)
				{
					SpriteBase spriteToSwitch = drawerItemQuickUseButtons[i].OverlayIcon;
					SpriteSheet newSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(lastUsedButtonQueue[i].item.spriteNumber & ~1023);
					spriteToSwitch.SetTexture(SpriteLoader.GetSpriteLoader().GetPathFromSpriteNumber(lastUsedButtonQueue[i].item.spriteNumber), lastUsedButtonQueue[i].item.HueShift);
					newSheet.ChangeSpriteTo(spriteToSwitch, lastUsedButtonQueue[i].item.spriteNumber & 1023);

					drawerItemQuickUseButtons[i].Charges = lastUsedButtonQueue[i].item.Charges;
					drawerItemQuickUseButtons[i].OverlayIcon.SetColor(Color.white, lastUsedButtonQueue[i].item.HueShift);

					if(!lastUsedButtonQueue[i].item.CanUseNow())
					{
						drawerItemQuickUseButtons[i].OverlayIcon.SetColor(Color.grey, lastUsedButtonQueue[i].item.HueShift);
					}

					if((lastUsedButtonQueue[i].item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted
					&& (lastUsedButtonQueue[i].item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy
					&& (lastUsedButtonQueue[i].item.UseType & InventoryItemUseInfo.Ranged) != InventoryItemUseInfo.Ranged
					&& !canBeTargetedRemotely)
					{
						drawerItemQuickUseButtons[i].OverlayIcon.SetColor(Color.grey, lastUsedButtonQueue[i].item.HueShift);
					}
				}
			}
			else
			{
				drawerItemQuickUseButtons[i].OverlayIcon.Visible = false;
				drawerItemQuickUseButtons[i].ButtonEnabled = false;
			}
		}

		// Reports the number of item slots, not counting slot 0.
		drawer.SetButtonCount(count);
	}

	public override void ResetPredictionText()
	{
		(panelHandler as EnemySelectInfoPanelHandler).ResetPredictions();
		PredictionText = textManager.GetText("UI_CombatPrediction_SAFE");
		// Uses the static instance, which is this panel once CreateNew has run. A sprite number of
		// 0 hides the effect icon.
		myPanel.SetActionButtonEffect(string.Empty, 0);
	}

	public void RefreshButtonUsability()
	{
	}

	public void SetUsability(InventoryItem _item, bool _usable)
	{
	}

	/// <summary>
	/// Keeps the queue most recent first and without repeats. A new non-item action removes every
	/// earlier non-item entry, so at most one such entry remains. Item entries are dropped when the
	/// same item instance is re-added or when their type has left the inventory. Talk is never
	/// recorded.
	/// </summary>
	public void AddToLastUsedQueue(SetEnemyPanelActionEvent _event)
	{
		bool addToList = true;
		for(int i=0; i<lastUsedButtonQueue.Count; i++)
		{
            if(lastUsedButtonQueue[i].interactionType != EnemyPanelInteractionType.item
			&& _event.interactionType != EnemyPanelInteractionType.item)
			{
				lastUsedButtonQueue.RemoveAt(i);
				// Steps back after each removal so the shifted next entry is still checked.
				i -= 1;
				continue;
			}

            if (lastUsedButtonQueue[i].interactionType == EnemyPanelInteractionType.item)
            {
				if(!GameManager.player.Inventory.HasItemType(lastUsedButtonQueue[i].item.GetType()))
				{
					lastUsedButtonQueue.RemoveAt(i);
					i -= 1;
					continue;
				}

				if(_event.interactionType == EnemyPanelInteractionType.item
				&& lastUsedButtonQueue[i].item == _event.item)
				{
					lastUsedButtonQueue.RemoveAt(i);
					i -= 1;
					continue;
				}
            }
		}

		// An item whose type is no longer held is not recorded.
		if(_event.interactionType == EnemyPanelInteractionType.item
		&& !GameManager.player.Inventory.HasItemType(_event.item.GetType()))
		{
			addToList = false;
		}
		if(_event.interactionType == EnemyPanelInteractionType.talk)
		{
			addToList = false;
		}

		if(addToList)
		lastUsedButtonQueue.Insert(0, _event);
	}

	/// <summary>
	/// Turns off both groups, then toggles on each button whose interaction type and item match the
	/// event. Items are compared by reference, so attack and talk match on a null item.
	/// </summary>
	public void SetToggledButtons(SetEnemyPanelActionEvent _event)
	{
		bool foundQuickUseToggle = false;
		bool foundToggle = false;
		quickUseGroup.ToggleAllOff();
		itemGroup.ToggleAllOff();

		for(int i=0; i<drawerItemButtons.Count; i++)
		{
			// Only three quick-use buttons exist, so past index 2 the quick-use search counts as
			// done and the loop can stop at the first main-slot match.
			if(i < 3)
			{
				if(drawerItemQuickUseButtons[i].InteractionType == _event.interactionType
					&& drawerItemQuickUseButtons[i].InteractionItem == _event.item)
				{
					drawerItemQuickUseButtons[i].FireEvent(MouseEventToggles.toggledOn);

					foundQuickUseToggle = true;
				}
			}
			else
			{
				foundQuickUseToggle = true;	//no more quick use buttons to compare to
			}

			if(drawerItemButtons[i].InteractionType == _event.interactionType
				&& drawerItemButtons[i].InteractionItem == _event.item)
			{
				drawerItemButtons[i].FireEvent(MouseEventToggles.toggledOn);

				foundToggle = true;
			}

			// Stops once both searches have finished. A later matching duplicate is not toggled.
			if(foundQuickUseToggle && foundToggle)
			{
				break;
			}
		}
	}

	/// <summary>
	/// A positive number places overlay 0 at the icon's full width and height offsets. Zero or a
	/// negative number hides all four overlays.
	/// </summary>
	public void SetActionButtonVerb(int _iconOverlayNum)
	{
		if(_iconOverlayNum > 0)
		{
			doActionSpriteOverlays[0].ChangeSpriteTo(_iconOverlayNum);
			float offsetX = doActionSprite.Width - doActionSpriteOverlays[0].Width;
			float offsetY = doActionSprite.Height - doActionSpriteOverlays[0].Height;
			doActionSpriteOverlays[0].transform.localPosition = new Vector3(offsetX, offsetY, -0.1f);
		}
		else
		{
			for(int i=0; i<4; i++)
			{
				doActionSpriteOverlays[i].MoveOffScreen();
			}
		}
	}

	/// <summary>
	/// Sets the verb label and icon and re-centres the label under the icon. Up to four overlay
	/// numbers fill the corner slots in order.
	/// </summary>
	public void SetActionButtonVerb(string _text, int _iconSpriteNum, float _hueShift = 0, int[] _iconOverlayNums = null)
	{
		doActionName.Text = _text;
		doActionName.transform.localPosition = new Vector3( doActionSprite.LeftPos_Local + doActionSprite.HalfWidth - doActionName.HalfWidth,
			doActionName.BottomPos_Local,
			-0.1f);

		doActionSprite.ChangeSpriteTo(_iconSpriteNum, _hueShift);

		for(int i=0; i<4; i++)
		{
			doActionSpriteOverlays[i].MoveOffScreen();

			if(_iconOverlayNums != null
			&& i < _iconOverlayNums.Length)
			{
				doActionSpriteOverlays[i].ChangeSpriteTo(_iconOverlayNums[i], 0);
				float offsetX = doActionSprite.Width - doActionSpriteOverlays[i].Width;
				float offsetY = doActionSprite.Height - doActionSpriteOverlays[i].Height;

				// Corner selection: index 0 keeps both offsets, 1 zeroes x, 2 zeroes y, and 3
				// zeroes both. Entries beyond the fourth are ignored.
				if(i % 2 != 0)
				{
					offsetX = 0;
				}
				if(i > 1)
				{
					offsetY = 0;
				}

				doActionSpriteOverlays[i].transform.localPosition = new Vector3(offsetX, offsetY, -0.1f);
			}
		}
	}

	/// <summary>
	/// A positive icon number shows the effect icon at x 1.7 and moves the verb icon left to 0.3.
	/// Otherwise the effect icon is hidden and the verb icon is centred at 1.1. The verb label is
	/// re-centred after either move.
	/// </summary>
	public void SetActionButtonEffect(string _text, int _iconSpriteNum, float _hueShift = 0, int[] _iconOverlayNums = null)
	{
		if(_iconSpriteNum > 0)
		{
			doActionEffectSprite.ChangeSpriteTo(_iconSpriteNum, _hueShift);
			doActionEffectSprite.transform.localPosition = new Vector3(1.7f, 1.15f, -0.3f);
			doActionSprite.transform.localPosition = new Vector3(0.3f, 1.15f, -0.3f);
			doActionName.transform.localPosition = new Vector3( doActionSprite.LeftPos_Local + doActionSprite.HalfWidth - doActionName.HalfWidth,
																doActionName.BottomPos_Local,
																-0.1f);
		}
		else
		{
			doActionEffectSprite.MoveOffScreen();
			doActionSprite.transform.localPosition = new Vector3(1.1f, 1.15f, -0.3f);
			doActionName.transform.localPosition = new Vector3( doActionSprite.LeftPos_Local + doActionSprite.HalfWidth - doActionName.HalfWidth,
																doActionName.BottomPos_Local,
																-0.1f);
		}

		doActionEffect.Text = _text;
		doActionEffect.transform.localPosition = new Vector3( doActionEffectSprite.LeftPos_Local + doActionEffectSprite.HalfWidth - doActionEffect.HalfWidth,
															  doActionEffect.BottomPos_Local,
															  -0.1f);
			
		for(int i=0; i<4; i++)
		{
			doActionEffectOverlays[i].MoveOffScreen();

			if(_iconOverlayNums != null
				&& i < _iconOverlayNums.Length)
			{
				doActionEffectOverlays[i].ChangeSpriteTo(_iconOverlayNums[i], 0);
				float offsetX = doActionSprite.Width - doActionSpriteOverlays[i].Width;
				float offsetY = doActionSprite.Height - doActionSpriteOverlays[i].Height;

				if(i % 2 != 0)
				{
					offsetX = 0;
				}
				if(i > 1)
				{
					offsetY = 0;
				}

				doActionEffectOverlays[i].transform.localPosition = new Vector3(offsetX, offsetY, -0.1f);
			}
		}
	}

	public void ToggleQuickUseVisible()
	{
		drawer.ShowRecent = !drawer.ShowRecent;
	}

	/// <summary>
	/// In mouse mode the buttons are always kept clickable. Only in other modes does false disable
	/// them, after first forcing a mouse-out to clear any hover state.
	/// </summary>
	public void SetButtonInteraction(bool _canInteract)
	{
		for(int i=0; i<drawerItemButtons.Count; i++)
		{
			if(_canInteract || Controls.MouseMode)
			{
				drawerItemButtons[i].SpriteSwitchesEnabled = true;
				drawerItemButtons[i].Clickable = true;
			}
			else
			{
				drawerItemButtons[i].MouseOut();
				drawerItemButtons[i].SpriteSwitchesEnabled = false;
				drawerItemButtons[i].Clickable = false;
			}
		}
	}

	/// <summary>
	/// Each time the panel is selected the drawer goes back to its reset state.
	/// </summary>
	public override void OnSelected()
	{
        drawer.Reset();
	}

	/// <summary>
	/// Clears the handler's stored event after the base teardown.
	/// </summary>
	public override void Destroy()
	{
		base.Destroy();

		(panelHandler as EnemySelectInfoPanelHandler).ClearPreviousEvent();
	}
}
