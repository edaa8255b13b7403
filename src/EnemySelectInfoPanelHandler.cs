/*
 * Extends the enemy prediction handler for the selected-enemy panel, which has a do-action button,
 * an item drawer and a quick-use list. SetEnemyPanelActionEvent is the central step. It stores the
 * event in previousEvent, rebuilds the button's mouse-release events for attack, talk or item use,
 * disables the button when the enemy cannot be reached or the item cannot be used, and requests a
 * prediction. Glyph-loading events and UIRefreshPanelEvent reissue it. The attack-info override
 * turns the prediction flags into a button effect with text, an image number and up to four effect
 * sprites.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class EnemySelectInfoPanelHandler : EnemyInfoPanelHandler
{
  protected InventoryItem lastMousedOverItem;
  /// <summary>
  /// Looked up in the constructor, and looked up again on first use if that lookup gave null.
  /// </summary>
  protected PlayerInfoPanelHandler playerPanelHandler;
  /// <summary>
  /// Holds the last action chosen: it is compared to detect a change, replayed on refresh, and
  /// cleared by ClearPreviousEvent.
  /// </summary>
  protected SetEnemyPanelActionEvent previousEvent;
  /// <summary>
  /// Set when the do-action button is pressed so the following MoveEvent keeps the panel open;
  /// every MoveEvent clears it.
  /// </summary>
  protected bool isLocked;
  /// <summary>
  /// These image numbers are passed with the prediction text to SetActionButtonEffect.
  /// </summary>
  protected int winNum;
  protected int safeNum;
  protected int deathNum;
  protected int dodgeNum;

  public EnemySelectInfoPanelHandler(EnemyInfoPanel _panel): base(_panel)
	{
    this.typeList.Add(typeof(LockEnemySelectedPanelEvent));
    this.typeList.Add(typeof(MoveEvent));
    this.typeList.Add(typeof(UIRefreshPanelEvent));
    this.typeList.Add(typeof(SetEnemyDrawerEvent));
    this.typeList.Add(typeof(HideEnemyDrawerEvent));
    this.typeList.Add(typeof(SetEnemyPanelActionEvent));
    this.typeList.Add(typeof(SetEnemyQuickUseEvent));
    this.typeList.Add(typeof(ToggleQuickUseVisibleEvent));
    this.typeList.Add(typeof(ToggleEnemyDrawerEvent));
    this.typeList.Add(typeof(EnemySelectedPanelButtonGlowEvent));
    this.typeList.Add(typeof(SetItemDrawerTutorialStateEvent));
    this.typeList.Add(typeof(FireItemAtEnemyEvent));
    this.typeList.Add(typeof(LoadFireballGlyphEvent));
    this.typeList.Add(typeof(LoadKnockBackGlyphEvent));
    this.typeList.Add(typeof(LoadPetrifyGlyphEvent));
    this.typeList.Add(typeof(LoadPoisonGlyphEvent));
    this.typeList.Add(typeof(LoadSwapGlyphEvent));
    this.typeList.Add(typeof(PlayerInteractPanelEvent));
    this.typeList.Add(typeof(CloseSelectedPanelEvent));
    // Only this one type is added to the simulated list here; the others are real events.
    this.simulatedTypeList.Add(typeof(InventoryTryUseItemEvent));

    this.playerPanelHandler = (PlayerInfoPanelHandler)EventManager.GetHandlerByType(typeof(PlayerInfoPanelHandler));
    this.winNum = 78854;
    this.safeNum = 78853;
    this.deathNum = 78852;
    this.dodgeNum = 78861;
  }

  public void ProcessGameEvent(LockEnemySelectedPanelEvent _event)
  {
    this.isLocked = true;
  }

  public void ProcessGameEvent(MoveEvent _event)
  {
    // In Move deselect mode a move closes the panel, except right after a button press, whose
    // LockEnemySelectedPanelEvent is added ahead of its MoveNearEvent.
    if(InfoCarrier.GetInfoCarrier().DeselectOnMoveMode == AttackMenuMoveMode.Move && !this.isLocked)
    {
      EventManager.AddEvent(new CloseSelectedPanelEvent());
    }
    this.isLocked = false;
  }

  public void ProcessGameEvent(UIRefreshPanelEvent _event)
  {
    // Flags are cleared first. If this panel is on top, the last item action is replayed only
    // while the player still has an item of that type. Otherwise, and for attack or talk, an
    // attack action is issued, which the action handler turns into talk for pacifist enemies.
    this.ResetPredictions();
    if(GameManager.interfaceManager.PanelStack.CurrentPanel == this.panel && this.previousEvent != null)
    {
      if(this.previousEvent.interactionType == EnemyPanelInteractionType.item && GameManager.player.Inventory.HasItemType(this.previousEvent.item.GetType()))
      {
        EventManager.AddEvent(this.previousEvent);
      }
      else
      {
        EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.attack, null));
      }
    }
  }

  public void ProcessGameEvent(SetEnemyPanelActionEvent _event)
  {
	  // True on the first action and whenever the interaction type or item changes; it triggers
	  // the button animation at the end.
	  bool updateTransform = false;
    if(this.previousEvent != null)
    {
      if(this.previousEvent.interactionType != _event.interactionType)
      {
        updateTransform = true;
      }
      else if(this.previousEvent.item != _event.item)
      {
        updateTransform = true;
      }
    }
    else
    {
      updateTransform = true;
    }
    // Stored even when there is no enemy, so a later refresh can replay it.
    this.previousEvent = _event;

    if(this.panel.Enemy == null)
    {
      return;
    }
  	// Tests whether the player can path to the enemy's cell; hit, talk and non-ranged targeted
  	// items are disabled without it.
  	bool canReach = GameManager.interfaceManager.pathManager.TestReachability(this.panel.Enemy.GridPosX, this.panel.Enemy.GridPosY, false);
    if(playerPanelHandler == null)
    {
      playerPanelHandler = (PlayerInfoPanelHandler)EventManager.GetHandlerByType(typeof(PlayerInfoPanelHandler));
    }
    this.playerPanelHandler.ClearPreview();
    ButtonBase doActionButton = ((EnemySelectedInfoPanel)this.panel).DoActionButton;

    EnemySelectedInfoPanel esp = (EnemySelectedInfoPanel)this.panel;

    ((EnemySelectedInfoPanel)this.panel).SetToggledButtons(_event);

    // Old events are cleared so actions do not pile up; the lock event is always the first one
    // added.
    doActionButton.ClearAllEvents();
    doActionButton.ButtonEnabled = true;
    doActionButton.AddEvent(InputEventType.MouseRelease, typeof(LockEnemySelectedPanelEvent));

    // Pacifist enemies are talked to and all others are attacked. This edits _event, which is the
    // same object now held in previousEvent, so the stored action follows the change.
    if(_event.interactionType == EnemyPanelInteractionType.attack || _event.interactionType == EnemyPanelInteractionType.talk)
    {
      if(panel.Enemy.Effects.CheckEffect(typeof(PacifistEffect)))
        _event.interactionType = EnemyPanelInteractionType.talk;
      else
        _event.interactionType = EnemyPanelInteractionType.attack;
    }

    if(_event.interactionType == EnemyPanelInteractionType.attack)
    {
      doActionButton.AddEvent(InputEventType.MouseRelease, typeof(MoveNearEvent), this.panel.Enemy.GridPosX, this.panel.Enemy.GridPosY);
      doActionButton.AddEvent(InputEventType.MouseRelease, typeof(AttackEvent), GameManager.player, this.panel.Enemy);
      // Passes the action just set on to the quick-use list.
      doActionButton.AddEvent(InputEventType.MouseRelease, typeof(SetEnemyQuickUseEvent), previousEvent);
      EventManager.AddEvent(new EnemyPredictionEvent(GameManager.player, this.panel.Enemy));
      if(!canReach)
        doActionButton.ButtonEnabled = false;
      esp.SetActionButtonVerb(textManager.GetText("UI_CombatButtonVerb_HIT"), 78848);
    }
    if(_event.interactionType == EnemyPanelInteractionType.talk)
    {
      doActionButton.AddEvent(InputEventType.MouseRelease, typeof(MoveNearEvent), this.panel.Enemy.GridPosX, this.panel.Enemy.GridPosY);
      doActionButton.AddEvent(InputEventType.MouseRelease, typeof(PlayerInteractWithEnemyEvent), GameManager.player, this.panel.Enemy);
      doActionButton.AddEvent(InputEventType.MouseRelease, typeof(SetEnemyQuickUseEvent), previousEvent);
      EventManager.AddEvent(new EnemyPredictionEvent(GameManager.player, this.panel.Enemy));
      if(!canReach)
        doActionButton.ButtonEnabled = false;
      esp.SetActionButtonVerb(textManager.GetText("UI_CombatButtonVerb_TALK"), 3083);
    }
    if(_event.interactionType == EnemyPanelInteractionType.item)
    {
      if(_event.item != null)
      {
        // Item predictions replace the attack prediction, so the bar and text are reset first.
        this.panel.ResetPredictionBar();
        this.panel.ResetPredictionText();
        // Targeted enemy items are fired at the enemy and run the item's own prediction. Other
        // items are used from their inventory slot with no prediction. An item with no slot leaves
        // the button with no events, not even the lock event, until the refresh event below is
        // added.
        if((_event.item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted && (_event.item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy)
        {
          doActionButton.AddEvent(InputEventType.MouseRelease, typeof(FireItemAtEnemyEvent), _event.item, this.panel.Enemy);
          doActionButton.AddEvent(InputEventType.MouseRelease, typeof(SetEnemyQuickUseEvent), previousEvent);
          _event.item.DoEnemyPrediction(GameManager.player, this.panel.Enemy);
        }
        else
        {
          InventorySlot newSlot = GameManager.player.Inventory.GetItemSlot(_event.item);
          if(newSlot != null)
          {
          	doActionButton.AddEvent(InputEventType.MouseRelease, typeof(InventoryTryUseItemEvent), newSlot, _event.item);
            doActionButton.AddEvent(InputEventType.MouseRelease, typeof(SetEnemyQuickUseEvent), previousEvent);
	          EventManager.AddEvent(new UINoPredictionEvent());
            _event.item.MouseOverItem();
	        }
	        else
	        {
            doActionButton.ClearAllEvents();
	        }
        }
        // This runs after the events are added, so the button keeps its events but cannot be
        // pressed.
        if(!_event.item.CanUseNow())
        {
          doActionButton.ButtonEnabled = false;
        }

        // Targeted enemy items that are not ranged need the enemy reachable, like a hit; ranged
        // ones skip this check.
        if((_event.item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted && (_event.item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy && (_event.item.UseType & InventoryItemUseInfo.Ranged) != InventoryItemUseInfo.Ranged && !canReach)
        {
          doActionButton.ButtonEnabled = false;
        }
      	string itemVerb = textManager.GetText("UI_CombatButtonVerb_USE");
      	// Glyph subclasses read as cast, and every other item reads as use.
      	if(_event.item.GetType().IsSubclassOf(typeof(GlyphItem)))
      	{
      		itemVerb = textManager.GetText("UI_CombatButtonVerb_CAST");
      	}
        esp.SetActionButtonVerb(itemVerb, _event.item.SpriteNumber);
      }
      else
      {
        // An item action must carry an item.
        throw new Exception("Never Pass an EnemyPanelInteractionType.item without also passing an item!");
      }
    }

    // Added last on every path, so each press ends by refreshing this panel.
    doActionButton.AddEvent(InputEventType.MouseRelease, typeof(UIRefreshPanelEvent), esp);

    if(updateTransform)
    {
    	EventManager.AddEvent(new AnimSetActionButtonEvent(esp.ParticleAnchor, 0f));
	  }
  }

  public void ProcessGameEvent(FireItemAtEnemyEvent _event)
  {
    // Only targeted enemy items act here. UseItem runs only for an owned item, and then a
    // mouse-over and a click are issued on the enemy's cell.
    if((_event.item.UseType & InventoryItemUseInfo.Targeted) == InventoryItemUseInfo.Targeted && (_event.item.UseType & InventoryItemUseInfo.Enemy) == InventoryItemUseInfo.Enemy)
    {
      if(_event.item.HasOwner)
      {
        _event.item.UseItem();
      }

      EventManager.AddEvent(new MouseOverGridEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), true));
      EventManager.AddEvent(new GridClickEvent(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY), true));
    }
  }

  public void ProcessGameEvent(HideEnemyDrawerEvent _event)
  {
    // Drawer visibility, open state and toggling are forwarded straight to the panel's ItemDrawer.
    if(_event.hide)
      ((EnemySelectedInfoPanel)panel).ItemDrawer.Hide();
    else
      ((EnemySelectedInfoPanel)panel).ItemDrawer.UnHide();
  }

  public void ProcessGameEvent(ToggleEnemyDrawerEvent _event)
  {
    ((EnemySelectedInfoPanel)panel).ItemDrawer.ToggleOpen();
  }

  public void ProcessGameEvent(SetEnemyDrawerEvent _event)
  {
    if(_event.showing)
      ((EnemySelectedInfoPanel)panel).ItemDrawer.Open();
    else
      ((EnemySelectedInfoPanel)panel).ItemDrawer.Close();
  }

  public virtual void ProcessGameEvent(SetEnemyQuickUseEvent _event)
  {
    ((EnemySelectedInfoPanel)panel).AddToLastUsedQueue(_event.addedEvent);
  }

  public virtual void ProcessGameEvent(ToggleQuickUseVisibleEvent _event)
  {
    ((EnemySelectedInfoPanel)panel).ToggleQuickUseVisible();
    ((EnemySelectedInfoPanel)panel).RepopulateButtons();
  }

  public virtual void ProcessGameEvent(EnemySelectedPanelButtonGlowEvent _event)
  {
    // A negative index means the do-action button, whose glow is a doActionButtonHighlight
    // component added once and destroyed when turned off; other indexes select an item button.
    if(_event.buttonIndex < 0)
    {
      if(_event.glowOn)
      {
        if(((EnemySelectedInfoPanel)panel).DoActionButton.GetComponent<doActionButtonHighlight>() == null)
        {
          ((EnemySelectedInfoPanel)panel).DoActionButton.gameObject.AddComponent<doActionButtonHighlight>();
        }
      }
      else if(((EnemySelectedInfoPanel)panel).DoActionButton.GetComponent<doActionButtonHighlight>() != null)
      {
        UnityEngine.Object.Destroy(((EnemySelectedInfoPanel)panel).DoActionButton.GetComponent<doActionButtonHighlight>());
      }
    }
    else
    {
      ((EnemySelectedInfoPanel)panel).AllItemButtons[_event.buttonIndex].SetGlow(_event.glowOn);
    }
  }

  public virtual void ProcessGameEvent(SetItemDrawerTutorialStateEvent _event)
  {
    ((EnemySelectedInfoPanel)panel).ItemDrawer.SetTutorialState(_event.state);
  }

  /// <summary>
  /// Each glyph load selects that glyph as the panel's item action through
  /// SetEnemyPanelActionEvent.
  /// </summary>
  public virtual void ProcessGameEvent(LoadFireballGlyphEvent _event)
  {
    EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.item, _event.glyphItem));
  }

  public virtual void ProcessGameEvent(LoadKnockBackGlyphEvent _event)
  {
    EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.item, _event.glyphItem));
  }

  public virtual void ProcessGameEvent(LoadPetrifyGlyphEvent _event)
  {
    EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.item, _event.glyphItem));
  }

  public virtual void ProcessGameEvent(LoadPoisonGlyphEvent _event)
  {
    EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.item, _event.glyphItem));
  }

  public virtual void ProcessGameEvent(LoadSwapGlyphEvent _event)
  {
	  EventManager.AddEvent(new SetEnemyPanelActionEvent(EnemyPanelInteractionType.item, _event.glyphItem));
  }

  /// <summary>
  /// An action button of the drawer, pressed: the panel does its selected action.
  /// </summary>
  public virtual void ProcessGameEvent(PlayerInteractPanelEvent _event)
  {
    _event.panel.PlayerInteract();
  }

  public virtual void ProcessGameEvent(CloseSelectedPanelEvent _event)
  {
    GameManager.interfaceManager.PanelStack.RemovePanel(this.panel);
  }

  public virtual void ProcessSimulatedGameEvent(InventoryTryUseItemEvent _event)
  {
    // Clears the prediction when a player-use item that cannot be used is the last moused-over
    // item.
    if((_event.item.UseType & InventoryItemUseInfo.Player) == InventoryItemUseInfo.Player && !_event.canUse && _event.item == this.lastMousedOverItem)
    {
      EventManager.AddEvent(new UINoPredictionEvent());
    }
  }

  public virtual void ProcessSimulatedGameEvent(UIChangeTabEvent _event)
  {
  }

  /// <summary>
  /// Runs the base first so the flags, bar and text are current, then picks the button's text and
  /// image using the same order-based priority. Example: win with dodge gives the dodge verb text
  /// and dodgeNum, and a protected win changes the text to protected victory.
  /// </summary>
  public override void ProcessGameEvent(UIProcessAttackInfoEvent _event)
  {
    base.ProcessGameEvent(_event);
    string predictionText = this.textManager.GetText("UI_CombatPrediction_SAFE");
    int textImage = this.safeNum;
    List<int> spriteNums = new List<int>();
    if(this.win)
	  {
      predictionText = this.textManager.GetText("UI_CombatPrediction_VICTORY");
      textImage = this.winNum;
      if(this.dodge)
      {
        textImage = this.dodgeNum;
        predictionText = this.textManager.GetText("UI_CombatButtonVerb_DODGE");
      }
      if(this.deathProtected)
      {
        predictionText = this.textManager.GetText("UI_CombatPredictionSelected_PROTECTED_VICTORY");
      }
    }
    if(this.weaken)
    {
      spriteNums.Add(47171); //Weaken
    }
    if(this.curse)
    {
      spriteNums.Add(47132); //Curse
    }
    if(this.poison)
    {
      spriteNums.Add(47158); //Poison
    }
    if(this.corrode)
    {
      spriteNums.Add(47126); //Corrode
    }
    if(this.manaburn)
    {
      spriteNums.Add(47144); //Manaburn
    }
    if(this.retaliateFireball)
    {
      spriteNums.Add(47143); //Retaliate Fireball
    }
    if(this.death)
    {
      if(!this.deathProtected)
      {
        predictionText = this.textManager.GetText("UI_CombatPrediction_DEATH");
        textImage = this.deathNum;
      }
      if(this.deathProtected && !this.win)
      {
        predictionText = this.textManager.GetText("UI_CombatPredictionSelected_PROTECTED");
        textImage = this.safeNum;
      }
      if(this.deathProtected && this.win)
      {
        predictionText = this.textManager.GetText("UI_CombatPredictionSelected_PROTECTED_VICTORY");
        textImage = this.winNum;
      }
    }
    if(this.petrify)
    {
      predictionText = this.textManager.GetText("UI_CombatPrediction_DEATH");
      textImage = this.deathNum;
      if(this.deathProtected)
      {
        predictionText = this.textManager.GetText("UI_CombatPredictionSelected_PROTECTED");
        textImage = this.safeNum;
      }
      if(this.deathProtected & this.win)
      {
        predictionText = this.textManager.GetText("UI_CombatPredictionSelected_PROTECTED_VICTORY");
        textImage = this.winNum;
      }
      spriteNums.Add(47137); //Petrify
    }
    if(this.dodge && !this.win)
    {
      textImage = this.dodgeNum;
      predictionText = this.textManager.GetText("UI_CombatButtonVerb_DODGE");
    }

    if(spriteNums.Count > 0)
    {
      // When there are more than four sprites, the earliest added are dropped: weaken, curse,
      // poison, corrode and manaburn together lose weaken. Petrify is added last, so it is kept.
      while(spriteNums.Count > 4)
      {
        spriteNums.RemoveAt(0);
      }
      ((EnemySelectedInfoPanel)this.panel).SetActionButtonEffect(predictionText, textImage, 0f, spriteNums.ToArray());
    }
    else
    {
      ((EnemySelectedInfoPanel)this.panel).SetActionButtonEffect(predictionText, textImage, 0f, null);
    }

    // strikeFirst, set by the base from the attack info, chooses the number passed as the button
    // verb image.
    if(this.strikeFirst)
    {
      ((EnemySelectedInfoPanel)this.panel).SetActionButtonVerb(47242);
    }
    else
    {
      ((EnemySelectedInfoPanel)this.panel).SetActionButtonVerb(0);
    }
  }

  /// <summary>
  /// Forgets the stored action, so the next SetEnemyPanelActionEvent counts as a change.
  /// </summary>
  public void ClearPreviousEvent()
  {
    this.previousEvent = null;
  }

  /// <summary>
  /// Decides by whether this panel is top of the stack rather than by the mouse cell.
  /// </summary>
  protected override void SetImminentDeathPanel()
  {
    if(this.panel.Enemy != null)
    {
      if(GameManager.interfaceManager.PanelStack.CurrentPanel == this.panel)
      {
        if(this.death && !this.deathProtected)
        {
          EnemyInfoPanelHandler.imminentDeathPanel.SendIn();
        }
        else
        {
          EnemyInfoPanelHandler.imminentDeathPanel.SendOut();
        }
      }
      else if(!GameManager.interfaceManager.PanelStack.CurrentPanel.GetType().IsSubclassOf(typeof(EnemyInfoPanel)))
      {
        EnemyInfoPanelHandler.imminentDeathPanel.SendOut();
      }
    }
  }
}
