/*
 * Shows the selected enemy in one shared panel: portrait, name, damage, health bar, level badge,
 * effect icons, and a grid of up to eight action buttons. CreateNew builds the panel once and
 * registers its EnemySelectInfoPanelHandler_old with EventManager. Later calls only rebind the
 * enemy and selection handler and then refresh. RefreshPanel does its work only while this panel
 * is on top of the panel stack, and it rebuilds the buttons through RepopulateButtons only when
 * buttonClicked is set. Slot 0 holds attack or talk and items fill slots 1 to 7, so
 * targetButtonItems entry i sits on button i + 1, which SetUsability relies on.
 */
using UnityEngine;
using System.Collections.Generic;

public class EnemySelectedInfoPanel_old : EnemyInfoPanel
{
	public StatBarSpriteDisplay HealthBar
	{
		get { return healthBar; }
		set { healthBar = value; }
	}
	
	/// <summary>
	/// The public field and the CanInteract property hold the same flag; while it is false,
	/// PlayerInteract does nothing.
	/// </summary>
	public bool canInteract = true;

	public bool CanInteract {
		get {
			return canInteract;
		}
		set {
			canInteract = value;
		}
	}

	// Targeted item information

	public List<RadialMenuButton> targetButtons;
	/// <summary>
	/// Items in the order their buttons were filled; entry i is shown on targetButtons[i + 1]
	/// because slot 0 is the attack or talk button.
	/// </summary>
	public List<InventoryItem> targetButtonItems;
	/// <summary>
	/// Key backgrounds and key labels are parallel to targetButtons by index, and each pair is
	/// parented to the button at the same index.
	/// </summary>
	public List<SpriteBase> targetKeyBGs;
	public List<TextMeshBase> targetKeys;
	/// <summary>
	/// Shown only when more than seven items qualify for buttons.
	/// </summary>
	protected ButtonBase moreButton;
	/// <summary>
	/// Copied into the selection handler in CreateNew; it chooses between the hotkey label layout
	/// and the compact layout in every placement below.
	/// </summary>
	protected bool keyboardSupport;
	protected LastEnemySelectionHandler_old selectionHandler;

	/// <summary>
	/// RefreshPanel rebuilds the buttons only while this is true and then clears it; PopulatePanel
	/// starts it at false.
	/// </summary>
	public bool buttonClicked;
	/// <summary>
	/// When true, RefreshPanel skips queuing the enemy prediction.
	/// </summary>
	public bool noFightPrediction;

	/// <summary>
	/// Single shared instance; both CreateNew overloads build it only when it is null and otherwise
	/// reuse it.
	/// </summary>
	private static EnemySelectedInfoPanel_old myPanel;

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Never is used so that no removal trigger takes this panel off.
		RemoveOn = RemoveOnEnum.Never;
	}

	/// <summary>
	/// Builds the shared panel if needed and parks it at (-100, -100). It leaves enemy and
	/// selectionHandler as they were.
	/// </summary>
	public static EnemySelectedInfoPanel_old CreateNew()
	{
		if (myPanel == null) {
			GameObject oGO = new GameObject();
			EnemySelectedInfoPanel_old enemySelectedInfoPanel = (EnemySelectedInfoPanel_old)oGO.AddComponent(typeof(EnemySelectedInfoPanel_old));

			enemySelectedInfoPanel.PopulatePanel();
			// The handler must exist before any refresh, because ResetPredictionText casts
			// panelHandler to this handler type.
			enemySelectedInfoPanel.panelHandler = new EnemySelectInfoPanelHandler_old(enemySelectedInfoPanel);
			EventManager.AddHandler(enemySelectedInfoPanel.panelHandler);

			myPanel = enemySelectedInfoPanel;
		}

		myPanel.transform.position = new Vector3(-100, -100, 0);
		return myPanel;
	}

	/// <summary>
	/// Binds an enemy and refreshes without moving the panel. _handler must be non-null because its
	/// keyboardSupport is written straight away.
	/// </summary>
	public static EnemySelectedInfoPanel_old CreateNew(EnemyBase _enemy, LastEnemySelectionHandler_old _handler)
	{
		if (myPanel == null) {
			GameObject oGO = new GameObject();
			EnemySelectedInfoPanel_old enemySelectedInfoPanel = (EnemySelectedInfoPanel_old)oGO.AddComponent(typeof(EnemySelectedInfoPanel_old));
			
			enemySelectedInfoPanel.PopulatePanel();
			enemySelectedInfoPanel.panelHandler = new EnemySelectInfoPanelHandler_old(enemySelectedInfoPanel);
			EventManager.AddHandler(enemySelectedInfoPanel.panelHandler);
			
			myPanel = enemySelectedInfoPanel;
		}

		myPanel.enemy = _enemy;
		myPanel.selectionHandler = _handler;
		myPanel.selectionHandler.keyboardSupport = myPanel.keyboardSupport;
		
		// Effects and the level badge are set here because RefreshPanel does not redo them.
		myPanel.SetEffects();
		myPanel.SetLevelSprite();
		myPanel.RefreshPanel();

		return myPanel;
	}


	/// <summary>
	/// Each list is created only when null, and every list then gets eight entries at matching
	/// indexes.
	/// </summary>
	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		buttonClicked = false;
		noFightPrediction = false;

		if (targetButtons == null) {
			targetButtons = new List<RadialMenuButton>();
		}
		if (targetButtonItems == null) {
			targetButtonItems = new List<InventoryItem>();
		}
		if (targetKeyBGs == null) {
			targetKeyBGs = new List<SpriteBase>();
		}
		if (targetKeys == null) {
			targetKeys = new List<TextMeshBase>();
		}
		
		// Eight buttons are made here: slot 0 is the attack button and slots 1 to 7 take items.
		for (int i = 0; i < 8; ++i) {
			// Buttons start empty; RepopulateButtons gives each one its role and events.
			targetButtons.Add(RadialMenuButton.CreateNew(null));
			AddChild(targetButtons[i]);
			
			targetKeys.Add(TextMeshBase.CreateNew("fonts/Arial 24"));
			targetButtons[i].AddChild(targetKeys[i]);
			
			targetKeyBGs.Add(SpriteLoader.GetSpriteLoader().CreateBlankSprite());
			targetButtons[i].AddChild(targetKeyBGs[i]);
			targetKeyBGs[i].SetColor(new Color(0f, 0f, 0f, 0.7f), 0f);
			targetKeyBGs[i].Height = 0.75f;
			targetKeyBGs[i].Width = 1.1f;
			// Default compact placement at height 0.2; RepopulateButtons moves it to -0.55 when
			// keyboard labels are shown.
			targetKeyBGs[i].transform.localPosition = new Vector3(targetButtons[i].Width / 2 - targetKeyBGs[i].Width / 2, 0.2f, 0.1f);
		}
		
		SpriteBase graphic = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(21509, 0.75555557f, 0.75555557f);
		moreButton = ButtonBase.CreateNew(0.5f, 0.5f, graphic, graphic, graphic);
		AddChild(moreButton);
		// Visible at first; RepopulateButtons pushes it back to depth 3 and returns it here only
		// when items overflow.
		moreButton.transform.localPosition = new Vector3(6.1499996f, 0.55f, -0.6f);
		moreButton.ToolTip = TextManager.getTextManager().GetText("Inventory_MoreItems");
	}

	/// <summary>
	/// Paths to the enemy. With a valid path to a non-pacifist enemy, it queues a move and then an
	/// attack, but only when the active click handler is exactly ClickHandler (a subclass fails the
	/// exact type test); otherwise it queues a spoofed click and a refresh. A pacifist enemy gets
	/// an interaction event instead. Whether or not the path is valid, it clears the handler's last
	/// item and queues a refresh.
	/// </summary>
	public override void PlayerInteract()
	{
		if (canInteract) {
			base.PlayerInteract ();
			
			GameManager.interfaceManager.pathManager.GeneratePath(enemy.GridPosX, enemy.GridPosY);
			if(GameManager.interfaceManager.pathManager.IsValid) {
				if(!enemy.Effects.CheckEffect(typeof(PacifistEffect))) {
					if(EventManager.GetHandlerByType(typeof(ClickHandler)).GetType() == typeof(ClickHandler)) {
						AttackInfoObject info = new AttackInfoObject(GameManager.player, enemy);
						// The move to the path's destination is queued ahead of the attack.
						EventManager.AddEvent(new MoveEvent(GameManager.interfaceManager.pathManager.CurrentDestination.x, GameManager.interfaceManager.pathManager.CurrentDestination.y, false));
						EventManager.AddEvent(new AttackEvent(GameManager.player, enemy, info));
					} else {
						EventManager.AddEvent(new SelectedEnemySpoofClickEvent());
						EventManager.AddEvent(new UIRefreshPanelEvent(this));
					}
				} else {
					EventManager.AddEvent(new PlayerInteractWithEnemyEvent(GameManager.player, enemy));
				}
			}
			
			selectionHandler.lastItem = null;
			EventManager.AddEvent(new UIRefreshPanelEvent(this));
		}
	}

	/// <summary>
	/// Everything but the tab image fields updates only while this panel is on top of the panel
	/// stack.
	/// </summary>
	public override void RefreshPanel()
	{
		if (GameManager.interfaceManager.PanelStack.CurrentPanel == this) {
			// Set the portrait
			string spriteFile = enemy.GetPortrait_SpriteName();
			portrait.SetTexture(spriteFile, enemy.HueShift);

			// spriteFlipped tracks the mesh's current orientation. Swapping UV pairs 0↔1 and 2↔3
			// mirrors it, and a second swap restores it, so the swap must run only when the flag
			// changes.
			if (enemy.SpriteFlipped != spriteFlipped) {
				spriteFlipped = enemy.SpriteFlipped;
				// Update UVs directly since we can't use Scales to flip the sprite
				Mesh portraitMesh = portrait.GetComponent<MeshFilter>().mesh;
				Vector2[] newUVs = new Vector2[4];
				newUVs[0] = portraitMesh.uv[1];
				newUVs[1] = portraitMesh.uv[0];
				newUVs[2] = portraitMesh.uv[3];
				newUVs[3] = portraitMesh.uv[2];
				portraitMesh.uv = newUVs;
			}
			
			// Set the name
			nameText.Text = "!#0.24,0.12,0#!" + enemy.Name;
			// Centred horizontally: x = panel width / 2 - text width / 2.
			nameText.transform.localPosition = new Vector3(Width / 2 - nameText.Width / 2, 9.266666f, -0.5f);
			// Set the damage text
			dmgText.Text = "!#0.24,0.12,0#!" + enemy.Damage.ToString();
			dmgText.transform.localPosition = new Vector3(2.46666670f - dmgText.Width / 2, 6.4f, -0.5f);

			healthBar.MaxValue = enemy.HealthMax;
			healthBar.CurrentValue = enemy.Health;
			
			// Set up the prediction text
			ResetPredictionText();
			// Setting the preview equal to current health clears any previewed change on the bar.
			healthBar.PreviewValue = enemy.Health;
			
			// Rebuild the buttons if the player clicked on an actual button.
			if(buttonClicked) {
				RepopulateButtons();
				buttonClicked = false;
			}
			
			// Request a prediction if this enemy is loaded and visible.
			if (GameManager.interfaceManager.PanelStack.CurrentPanel == this && !noFightPrediction)
			{
				EventManager.AddEvent(new EnemyPredictionEvent(GameManager.player, enemy));
			}
			
			// Runs after any rebuild so it covers the current targetButtonItems.
			RefreshButtonUsability();
		}
		// Tab image fields are kept current even when the panel is not on top.
		tabImageNum = enemy.SpriteNum;
		tabImageHue = enemy.HueShift;
	}

	/// <summary>
	/// Regenerates the path first, because its validity decides which non-ranged items get buttons.
	/// It clears the item list, pushes every button and moreButton back to depth 3, sets slot 0 as
	/// attack or talk, and fills item slots. Last, it lays out the used buttons in a four-wide grid
	/// and parks the rest.
	/// </summary>
	public void RepopulateButtons()
	{
		GameManager.interfaceManager.pathManager.GeneratePath(enemy.GridPosX, enemy.GridPosY);

		targetButtonItems.Clear();
		// Reset the rattachched item buttons
		foreach (ButtonBase b in targetButtons)
		{
			// Only depth is changed here; the final loop reassigns every button's full position.
			b.transform.localPosition = new Vector3(b.transform.localPosition.x, b.transform.localPosition.y, 3.0f);
		}
		
		if(moreButton != null) {
			moreButton.transform.localPosition = new Vector3(moreButton.transform.localPosition.x, moreButton.transform.localPosition.y, 3.0f);
		}

		// Attack wiring also queues a prediction on hover; the talk wiring below does not.
		if(!enemy.Effects.CheckEffect(typeof(PacifistEffect))) {
			targetButtons[0].SetAsAttackButton(enemy);
			if(keyboardSupport == true) {
				targetKeys[0].Text = "!#w#!" + TextManager.getTextManager().GetText("UI_Attack_Key");
				targetKeys[0].transform.localPosition = new Vector3(0.68f - targetKeys[0].Width / 2, 0f - 0f, -0.1f);
				targetKeyBGs[0].transform.localPosition = new Vector3(targetButtons[0].Width / 2 - targetKeyBGs[0].Width / 2, -0.55f, 0.1f);
			} else {
				targetKeys[0].Text = string.Empty;
				// Places the label relative to the portrait and converts the result into
				// button-local coordinates by subtracting the button's current position.
				targetKeys[0].transform.localPosition = new Vector3(portrait.transform.localPosition.x - targetButtons[0].transform.localPosition.x + 1.3333334f - targetKeys[0].Width / 2,  portrait.transform.localPosition.y - targetButtons[0].transform.localPosition.y - portrait.Height + targetKeys[0].Height + 0.2f, -0.1f);
				targetKeyBGs[0].transform.localPosition = new Vector3(targetButtons[0].Width / 2 - targetKeyBGs[0].Width / 2, 0.2f, 0.1f);
			}
			targetButtons[0].ClearAllEvents();
			targetButtons[0].AddEvent(InputEventType.MouseRelease, typeof(RadialButtonClickEvent), targetButtons[0]);
			targetButtons[0].AddEvent(InputEventType.MouseRelease, typeof(AttackEvent), GameManager.player, this.enemy);
			targetButtons[0].AddEvent(InputEventType.MouseRelease, typeof(RadialButtonClickEndEvent));
			targetButtons[0].AddEvent(InputEventType.MouseOver, typeof(RadialButtonMouseOverEvent), targetButtons[0]);
			targetButtons[0].AddEvent(InputEventType.MouseOver, typeof(EnemyPredictionEvent), GameManager.player, this.enemy);
			targetButtons[0].AddEvent(InputEventType.MouseOut, typeof(RadialButtonMouseOutEvent));
		} else {
			targetButtons[0].SetAsTalkButton(enemy);
			if(keyboardSupport == true) {
				targetKeys[0].Text = "!#w#!" + TextManager.getTextManager().GetText("UI_Attack_Key");
				targetKeys[0].transform.localPosition = new Vector3(0.68f - targetKeys[0].Width / 2, 0f - 0f, -0.1f);
				targetKeyBGs[0].transform.localPosition = new Vector3(targetButtons[0].Width / 2 - targetKeyBGs[0].Width / 2, -0.55f, 0.1f);
			} else {
				targetKeys[0].Text = string.Empty;
				targetKeys[0].transform.localPosition = new Vector3(portrait.transform.localPosition.x - targetButtons[0].transform.localPosition.x + 1.3333334f - targetKeys[0].Width / 2,  portrait.transform.localPosition.y - targetButtons[0].transform.localPosition.y - portrait.Height + targetKeys[0].Height + 0.2f, -0.1f);
				targetKeyBGs[0].transform.localPosition = new Vector3(targetButtons[0].Width / 2 - targetKeyBGs[0].Width / 2, 0.2f, 0.1f);
			}
			targetButtons[0].ClearAllEvents();
			targetButtons[0].AddEvent(InputEventType.MouseRelease, typeof(RadialButtonClickEvent), targetButtons[0]);
			targetButtons[0].AddEvent(InputEventType.MouseRelease, typeof(PlayerInteractWithEnemyEvent), GameManager.player, this.enemy);
			targetButtons[0].AddEvent(InputEventType.MouseRelease, typeof(RadialButtonClickEndEvent));
			targetButtons[0].AddEvent(InputEventType.MouseOver, typeof(RadialButtonMouseOverEvent), targetButtons[0]);
			targetButtons[0].AddEvent(InputEventType.MouseOut, typeof(RadialButtonMouseOutEvent));
		}
		// Counts item buttons and is also the index of the last used button.
		int buttonCnt = 0;

		// Seven item slots, buttons 1 to 7.
		int maxButtons = 7;
		if(!enemy.Effects.CheckEffect(typeof(PacifistEffect))) {
			for(int slot = 0; slot < GameManager.player.Inventory.NumSlots; ++slot) {
				foreach (InventoryItem t1 in GameManager.player.Inventory.GetSlot(slot).GetAllItems()) {
					// An item qualifies if it is ranged or the enemy is reachable, it has the
					// combat flag, and it is usable with either the targeted-and-enemy flags or
					// the player flag.
					if((t1.UseType & InventoryItemUseInfo.Ranged) == InventoryItemUseInfo.Ranged
					   || GameManager.interfaceManager.pathManager.IsValid) {
						if(((uint)(t1.UseType & InventoryItemUseInfo.Combat) > 0U)) {
							bool showItemButton = (t1.Usable && (((uint) (t1.UseType & InventoryItemUseInfo.Targeted) > 0U && (uint) (t1.UseType & InventoryItemUseInfo.Enemy) > 0U) || ((uint) (t1.UseType & InventoryItemUseInfo.Player) > 0U)));

							// On the eighth qualifying item, buttonCnt goes from 7 to 8 and
							// moreButton is shown. Every later item then fails both this test (8 ≠
							// 7) and the capacity test (8 ≥ 7).
							if(showItemButton && buttonCnt == maxButtons) {
								buttonCnt++;
								moreButton.transform.localPosition = new Vector3(6.1499996f, 0.55f, -0.6f);
							}

							if(showItemButton) {
								if(buttonCnt < maxButtons) {
									++buttonCnt;
									targetButtons[buttonCnt].SetAsItemButton(t1, RadialTargetType.Enemy, enemy);
									string hotkeyText = string.Empty;
									string hotkeyString = GameManager.player.Inventory.GetHotKeyString(t1.GetType());
									// The slot number is shown only for single-item slots. For
									// example, slotNumber 2 with a hotkey string gives "3,"
									// followed by that string.
									if(t1.Usable && GameManager.player.Inventory.GetSlot(slot).MaxItems == 1) {
										hotkeyText = string.Empty + (GameManager.player.Inventory.GetSlot(slot).slotNumber + 1);
									}
									if(hotkeyText != string.Empty && hotkeyString != string.Empty) {
										hotkeyText += ",";
									}
									hotkeyText += hotkeyString;
									if(hotkeyText != string.Empty) {
										if(keyboardSupport == true) {
											targetKeys[buttonCnt].Text = "!#w#!" + hotkeyText;
										} else {
											targetKeys[buttonCnt].Text = string.Empty;
										}
									}
									targetButtons[buttonCnt].AddChild(targetKeys[buttonCnt]);
									if(keyboardSupport == true) {
										targetKeys[buttonCnt].transform.localPosition = new Vector3(0.68f - targetKeys[buttonCnt].Width / 2, 0f - 0f, -0.1f);
									} else {
										targetKeys[buttonCnt].transform.localPosition = new Vector3(0.68f, 0f - 0f, -0.1f);
									}
									if(keyboardSupport == true) {
										targetKeyBGs[buttonCnt].transform.localPosition = new Vector3(targetButtons[buttonCnt].Width / 2 - targetKeyBGs[buttonCnt].Width / 2, -0.55f, 0.1f);
									} else {
										targetKeyBGs[buttonCnt].transform.localPosition = new Vector3(targetButtons[buttonCnt].Width / 2 - targetKeyBGs[buttonCnt].Width / 2, 0.2f, 0.1f);
									}
									targetButtonItems.Add(t1);
									// Set up the targeted button
									targetButtons[buttonCnt].ClearAllEvents();
									targetButtons[buttonCnt].AddEvent(InputEventType.MouseRelease, typeof(RadialButtonClickEvent), targetButtons[buttonCnt], t1);
									targetButtons[buttonCnt].AddEvent(InputEventType.MouseOver, typeof(RadialButtonMouseOverEvent), targetButtons[buttonCnt], t1);
									targetButtons[buttonCnt].AddEvent(InputEventType.MouseOut, typeof(RadialButtonMouseOutEvent));
									// Targeted enemy items spoof a click on the selected enemy
									// when released, try the item and preview it on hover, and
									// remove the click handler on exit. Player items try the item
									// directly when released.
									if (((uint)(t1.UseType & InventoryItemUseInfo.Targeted) > 0U) && ((uint)(t1.UseType & InventoryItemUseInfo.Enemy) > 0U)) {
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseRelease, typeof(SelectedEnemySpoofClickEvent));
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseOver, typeof(RadialCancelSpoofClickEvent));
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseOver, typeof(InventoryTryUseItemEvent), GameManager.player.Inventory.GetSlot(slot), t1);
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseOver, typeof(UISelectedEnemyItemMouseOverEvent), GameManager.player, this.enemy, t1);
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseOut, typeof(RemoveClickHandlerEvent));
									} else if ((uint)(t1.UseType & InventoryItemUseInfo.Player) > 0U) {
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseOver, typeof(RadialCancelSpoofClickEvent));
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseOver, typeof(UISelectedEnemyItemMouseOverEvent), GameManager.player, this.enemy, t1);
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseOut, typeof(InventoryMouseExitItemEvent), GameManager.player.Inventory.GetSlot(slot), t1);
										targetButtons[buttonCnt].AddEvent(InputEventType.MouseRelease, typeof(InventoryTryUseItemEvent), GameManager.player.Inventory.GetSlot(slot), t1);
									}
									// Hover queues the switch event with false and leaving queues
									// it with true; leaving also queues a fresh enemy prediction.
									targetButtons[buttonCnt].AddEvent(InputEventType.MouseOver, typeof(UISelectedEnemyInteractSwitchEvent), false);
									targetButtons[buttonCnt].AddEvent(InputEventType.MouseOut, typeof(UISelectedEnemyInteractSwitchEvent), true);
									targetButtons[buttonCnt].AddEvent(InputEventType.MouseOut, typeof(EnemyPredictionEvent), GameManager.player, this.enemy);
									targetButtons[buttonCnt].AddEvent(InputEventType.MouseRelease, typeof(RadialButtonClickEndEvent));
								}
							}
						}
					}
				}
			}
		}
		// Buttons 0 to buttonCnt form a four-wide grid. For example, i = 5 with keyboard support
		// sits at x 1 + 1.3 × 1 = 2.3 and y 3 - 1.75 × 1 = 1.25; without keyboard support, y is
		// 2.1 - 1.35 = 0.75.
		for(int i = 0; i < targetButtons.Count; ++i) {
			if(i <= buttonCnt) {
				if(keyboardSupport == true) {
					targetButtons[i].transform.localPosition = new Vector3(1f + 1.3f * (i % 4), 3f - 1.75f * (i / 4), -0.6f);
				} else {
					targetButtons[i].transform.localPosition = new Vector3(1f + 1.3f * (i % 4), 2.1f - 1.35f * (i / 4), -0.6f);
				}
			} else {
				// Unused buttons are parked off screen.
				targetButtons[i].transform.localPosition = new Vector3(-100, -100, 0);
			}
		}
	}

	/// <summary>
	/// Shows a badge only for levels 1 to 10 and hides it for any other level. The sprite number
	/// ORs the frame index level - 1 into 32768; level 3 gives frame 2. The sprite is created once
	/// and later only has its frame changed. A null enemy changes nothing.
	/// </summary>
	public virtual void SetLevelSprite()
	{
		if (enemy != null) {
			if (enemy.Level < 11 && enemy.Level > 0) {
				if (levelSprite == null) {
					levelSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(32768 | (enemy.Level - 1), 1, 0.73333335f);
					levelSprite.LockVisibility = true;
					AddChild(levelSprite);
					levelSprite.transform.localPosition = new Vector3(3.6333334f, 5.733333f + portrait.Height - 0.5f, -0.7f);
				} else {
					SpriteSheet spriteSheet = SpriteLoader.GetSpriteLoader().GetSpriteSheet(32768);
					spriteSheet.ChangeSpriteTo(levelSprite, enemy.Level - 1);
				}

				levelSprite.Visible = true;
			} else {
				if (levelSprite != null) {
					levelSprite.Visible = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Clears the enemy's portrait effects first. Keyboard mode draws effects onto the portrait
	/// itself; otherwise they go on an effect strip that is created once. An enemy with health 0 or
	/// less shows no effects.
	/// </summary>
	public override void SetEffects()
	{
		enemy.Effects.ClearPortrait();
		if(keyboardSupport == true) {
			if (enemy.Health > 0) {
				enemy.Effects.SetPortrait(portrait, false);
			}
		} else {
			if(effectDisplay == null) {
				effectDisplay = DDGameObject.CreateNew(5.5f, 0.8f);
				effectDisplay.FixedExtents = true;
				AddChild(effectDisplay);
				effectDisplay.transform.localPosition = new Vector3(1f, 4.333333f - effectDisplay.Height, -0.1f);
			}
			if (enemy.Health > 0) {
				enemy.Effects.SetPortrait(effectDisplay, false);
			}
		}
	}

	/// <summary>
	/// Requires panelHandler to be an EnemySelectInfoPanelHandler_old, since the cast throws
	/// otherwise. The text is centred on x 2.0333 and raised by half its height.
	/// </summary>
	public void ResetPredictionText()
	{
		((EnemySelectInfoPanelHandler_old)panelHandler).ResetPredictions();

		this.predictionText.Text = this.textManager.GetText("UI_CombatPrediction_SAFE");
		this.predictionText.transform.localPosition = new Vector3(2.03333330f - this.predictionText.Width / 2, 7.3f + this.predictionText.Height / 2, -0.6f);
	}

	/// <summary>
	/// Queues a simulated try-use for each usable listed item; unusable items queue nothing.
	/// </summary>
	public void RefreshButtonUsability() {
		if (targetButtonItems != null) {
			for(int i = 0; i < targetButtonItems.Count; ++i) {
				if(targetButtonItems[i].Usable) {
					EventManager.AddSimulatedEvent(new InventoryTryUseItemEvent(GameManager.player.Inventory.GetSlot(targetButtonItems[i]), targetButtonItems[i]));
				}
			}
		}
	}
	/// <summary>
	/// Maps the item list index to its button by adding 1, so the item at index 2 drives button 3.
	/// Unknown items are ignored, and ButtonEnabled is written only when it changes.
	/// </summary>
	public void SetUsability(InventoryItem _item, bool _usable) {
		int startingIndex = 1;

		int itemIndex = targetButtonItems.IndexOf(_item);
		if(itemIndex >= 0) {
			if(targetButtons[itemIndex + startingIndex].ButtonEnabled != _usable) {
				targetButtons[itemIndex + startingIndex].ButtonEnabled = _usable;
			}
		}
	}

}
