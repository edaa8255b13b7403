/*
 * Predicts a fight's outcome for the enemy shown in an EnemyInfoPanel and displays it. Simulated
 * combat events set boolean flags (win, death, dodge and status effects) for that enemy. A
 * UIProcessAttackInfoEvent then draws predicted health and tick marks on the panel's health bar
 * and turns the flags into text through GetPredictionText. Real damage events animate the bar, and
 * one static ImminentDeathPanel, shared by every instance, slides in when an unprotected death is
 * predicted for the enemy in focus. The simulated handlers only ever set flags to true, so
 * ResetPredictions or SetNewEnemy must run between predictions.
 */
using System.Collections.Generic;
using UnityEngine;

public class EnemyInfoPanelHandler: GameEventHandler
{
	/// <summary>
	/// Every handler compares events against this panel's Enemy and ignores events for any other
	/// enemy.
	/// </summary>
	protected EnemyInfoPanel panel;
  protected TextManager textManager;
  /// <summary>
  /// prediction01 is the first line of the text; prediction02, when not empty, is joined below it
  /// after a newline.
  /// </summary>
  protected string prediction01;
  protected string prediction02;

  /// <summary>
  /// Set when the first simulated attack leaves the enemy at or below zero health with no
  /// death-protection stacks left.
  /// </summary>
  protected bool win;
  protected bool deathProtected;
  /// <summary>
  /// death means the player is predicted to die; deathProtected means a death-protection stack
  /// absorbs it, so the text shows a protected result instead.
  /// </summary>
  protected bool death;
  protected bool dodge;
  protected bool weaken;
  protected bool curse;
  protected bool corrode;
  protected bool petrify;
  protected bool poison;
  protected bool manaburn;
  protected bool retaliateFireball;
  protected bool strikeFirst;

  /// <summary>
  /// Because this is static, every handler instance and subclass drives the same panel; the first
  /// constructor creates it and later ones reuse it.
  /// </summary>
  protected static ImminentDeathPanel imminentDeathPanel;

  /// <summary>
  /// PlayerDealMeleeDamageEvent and PlayerDealSpellDamageEvent sit in both lists: the simulated
  /// handlers set prediction flags, and the real ones animate the health bar.
  /// </summary>
  public EnemyInfoPanelHandler(EnemyInfoPanel _panel): base(1000)
  {
    this.panel = _panel;
    typeList.Add(typeof(PlayerHealthEvent));
    simulatedTypeList.Add(typeof(PlayerDodgeEvent));
    simulatedTypeList.Add(typeof(PlayerDealMeleeDamageEvent));
    simulatedTypeList.Add(typeof(AssassinateEvent));
    simulatedTypeList.Add(typeof(EnemyDealMeleeDamageEvent));
    simulatedTypeList.Add(typeof(PlayerWeakenEvent));
    simulatedTypeList.Add(typeof(PlayerCursedEvent));
    simulatedTypeList.Add(typeof(PlayerCorrosionEvent));
    simulatedTypeList.Add(typeof(PlayerPetrificationEvent));
    simulatedTypeList.Add(typeof(PlayerPoisonedEvent));
    simulatedTypeList.Add(typeof(PlayerManaBurnedEvent));
    simulatedTypeList.Add(typeof(PlayerDealSpellDamageEvent));
    simulatedTypeList.Add(typeof(PlayerInteractWithEnemyEvent));
    simulatedTypeList.Add(typeof(EnemyKnockBackEvent));
    simulatedTypeList.Add(typeof(MagicRetaliationEvent));
    typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    typeList.Add(typeof(PlayerDealSpellDamageEvent));
    typeList.Add(typeof(UIProcessAttackInfoEvent));
    typeList.Add(typeof(MouseOverGridEvent));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(UINoPredictionEvent));

    // Must be set before ClearPredictionText, which reads its text through it.
    this.textManager = TextManager.getTextManager();

    this.ClearPredictionText();

    this.win = false;
    this.deathProtected = false;
    this.death = false;
    this.dodge = false;
    this.weaken = false;
    this.curse = false;
    this.corrode = false;
    this.retaliateFireball = false;
    this.petrify = false;
    this.poison = false;
    this.manaburn = false;
    this.strikeFirst = false;

    if(EnemyInfoPanelHandler.imminentDeathPanel == null)
    {
      EnemyInfoPanelHandler.imminentDeathPanel = ImminentDeathPanel.CreateNew();
      EnemyInfoPanelHandler.imminentDeathPanel.Visible = true;
    }


  }

  public void ProcessGameEvent(PlayerHealthEvent _event)
  {
    if(this.panel.Enemy != null)
    {
      this.panel.RefreshPanel();
    }
  }

  public void ProcessSimulatedGameEvent(PlayerDodgeEvent _event)
  {
    this.dodge = true;
  }

  public void ProcessSimulatedGameEvent(PlayerInteractWithEnemyEvent _event)
  {
    if(_event.enemy == this.panel.Enemy)
    {
    this.panel.PredictionText = this.textManager.GetText("UI_CombatPrediction_QUEST");
    }
  }

  public void ProcessSimulatedGameEvent(PlayerDealMeleeDamageEvent _event)
  {
    // Only the first attack in a chain (attackCount 0) is judged, so follow-up hits do not change
    // the flags.
    if(_event.enemy == this.panel.Enemy && _event.attackInfo.attackCount == 0)
    {
      if(_event.attackInfo.enemyHealthEnd <= 0 && _event.attackInfo.enemyDeathProtectionStacks <= 0)
      {
        this.win = true;
        // A negative change to the player's death-protection stacks means the player would die but
        // a stack is used up instead.
        if(_event.attackInfo.playerDeathProtectionStacksMod < 0)
        {
          this.death = true;
          this.deathProtected = true;
        }
      }
      // Queues a simulated EnemyDeathEvent for this player and enemy unless the enemy has
      // NoExperienceEffect.
      if(!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
      {
        EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player, _event.enemy));
      }
    }
  }

  /// <summary>
  /// Works like the melee case, but without the player death-protection check.
  /// </summary>
  public void ProcessSimulatedGameEvent(PlayerDealSpellDamageEvent _event)
  {
    if(_event.enemy == this.panel.Enemy && _event.attackInfo.attackCount == 0)
    {
      if(_event.attackInfo.enemyHealthEnd <= 0 && _event.attackInfo.enemyDeathProtectionStacks <= 0)
      {
        this.win = true;
      }
      if(!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
      {
        EventManager.AddSimulatedEvent(new EnemyDeathEvent(_event.player, _event.enemy));
      }
    }
  }

  public void ProcessSimulatedGameEvent(EnemyDealMeleeDamageEvent _event)
  {
    if(_event.enemy == this.panel.Enemy && _event.attackInfo.attackCount == 0)
    {
      // Death is flagged by the player reaching 0 health or by using up a death protection stack;
      // deathProtected then marks it as protected.
      if(_event.attackInfo.playerHealthEnd <= 0)
      {
        this.death = true;
      }
      if(_event.attackInfo.playerDeathProtectionStacksMod < 0)
      {
        this.death = true;
        this.deathProtected = true;
      }
    }
  }

  public void ProcessSimulatedGameEvent(PlayerPetrificationEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    this.petrify = true;
    // Protection here comes from the player's current effects, not from the attack info.
    if(GameManager.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
    {
      this.deathProtected = true;
    }
  }

  public void ProcessSimulatedGameEvent(PlayerWeakenEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    // Only the first attack in the chain marks weakening; the other status handlers below mark on
    // any matching event.
    if(_event.attackInfo.attackCount == 0)
	  {
      this.weaken = true;
    }
  }

  public void ProcessSimulatedGameEvent(PlayerCursedEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    this.curse = true;
  }

  public void ProcessSimulatedGameEvent(PlayerCorrosionEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    this.corrode = true;
  }

  public void ProcessSimulatedGameEvent(MagicRetaliationEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    this.retaliateFireball = true;
  }

  public void ProcessSimulatedGameEvent(PlayerPoisonedEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    this.poison = true;
  }

  public void ProcessSimulatedGameEvent(PlayerManaBurnedEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    this.manaburn = true;
  }

  public void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
  {
    if(_event.enemy == this.panel.Enemy)
    {
      // Animates the bar from enemyHealthEnd down by the damage, clamped at zero: end 10 with
      // damage 4 goes from 10 to 6, and damage 15 goes from 10 to 0.
      EventManager.AddEvent(new AnimLoseHealthBarEvent(this.panel.HealthBar, _event.attackInfo.enemyHealthEnd, Mathf.Max(_event.attackInfo.enemyHealthEnd - _event.damage,0)));
    }
  }

  public void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
  {
    if(_event.enemy == this.panel.Enemy)
    {
      EventManager.AddEvent(new AnimLoseHealthBarEvent(this.panel.HealthBar, _event.attackInfo.enemyHealthEnd, Mathf.Max(_event.attackInfo.enemyHealthEnd - _event.damage,0)));
    }
  }

  /// <summary>
  /// Mirrors the melee case, using GameManager.player as the player for the queued death event.
  /// </summary>
  public void ProcessSimulatedGameEvent(EnemyKnockBackEvent _event)
  {
    if(_event.enemy == this.panel.Enemy && _event.attackInfo.attackCount == 0)
    {
      if(_event.attackInfo.enemyHealthEnd <= 0 && _event.attackInfo.enemyDeathProtectionStacks <= 0)
      {
        this.win = true;
        if(_event.attackInfo.playerDeathProtectionStacksMod < 0)
        {
          this.death = true;
          this.deathProtected = true;
        }
      }
      if(!_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
      {
        EventManager.AddSimulatedEvent(new EnemyDeathEvent(GameManager.player, _event.enemy));
      }
    }
  }


  /// <summary>
  /// Clears the same flags as SetNewEnemy except retaliateFireball and strikeFirst, which keep
  /// their values.
  /// </summary>
  public void ResetPredictions()
  {
    this.ClearPredictionText();

    this.win = false;
    this.deathProtected = false;
    this.death = false;
    this.dodge = false;
    this.weaken = false;
    this.curse = false;
    this.corrode = false;
    this.petrify = false;
    this.poison = false;
    this.manaburn = false;
  }

  /// <summary>
  /// Walks the attack chain and records each node's non-zero enemyHealthEnd as a tick. Example:
  /// nodes ending at 12, 5 and 0 give ticks 12 and 5.
  /// </summary>
  public virtual void ProcessGameEvent(UIProcessAttackInfoEvent _event)
  {
    if(_event.enemy != this.panel.Enemy)
    {
      return;
    }
    List<int> tickList = new List<int>();
    AttackInfoObject currentAttack = _event.attackInfo;
    strikeFirst = false;
    if(currentAttack.playerStrikesFirst)
    {
      strikeFirst = true;
    }

    while(currentAttack.nextAttack != null)
    {
      if(currentAttack.enemyHealthEnd != 0)
      {
        tickList.Add(currentAttack.enemyHealthEnd);
      }
      currentAttack = currentAttack.nextAttack;
    }

    // The loop stops before the last node, so that node is checked here.
    if(currentAttack.enemyHealthEnd != 0)
    {
      tickList.Add(currentAttack.enemyHealthEnd);
    }

    // Adds a tick for out-of-order damage when the result stays below starting health: start 20,
    // end 5 and out-of-order 8 add a tick at 13; with out-of-order 15 the sum is 20, which is not
    // below 20, so no tick is added.
    if(_event.attackInfo.playerOutOfOrderDamage > 0 && _event.attackInfo.enemyHealthStart > (_event.attackInfo.enemyHealthEnd + _event.attackInfo.playerOutOfOrderDamage))
    {
      tickList.Add(_event.attackInfo.enemyHealthEnd + _event.attackInfo.playerOutOfOrderDamage);
    }
    // Bar values come from the first node: health before the exchange and health after it.
    this.panel.HealthBar.CurrentValue = _event.attackInfo.enemyHealthStart;
    this.panel.HealthBar.PreviewValue = _event.attackInfo.enemyHealthEnd;
    this.panel.HealthBar.SetCustomMarkers(tickList);
    // The text reads flags set by the simulated events processed before this event, and the death
    // panel then uses the same flags.
    this.panel.PredictionText = this.GetPredictionText();
    this.SetImminentDeathPanel();
  }

  public void ProcessGameEvent(UINoPredictionEvent _event)
  {
    if(this.panel.Enemy != null)
    {
	    // Current and preview are equal, so no drop is shown; clearing death makes the next check
	    // withdraw the death panel.
	    this.panel.HealthBar.CurrentValue = this.panel.Enemy.Health;
	    this.panel.HealthBar.PreviewValue = this.panel.Enemy.Health;
	    this.panel.PredictionText = this.textManager.GetText("UI_CombatPrediction_NA");
      this.death = false;
      this.SetImminentDeathPanel();
    }
  }

  public void ProcessGameEvent(MouseOverGridEvent _event)
  {
    this.SetImminentDeathPanel();
  }

  public void ProcessGameEvent(EnemyDeathEvent _event)
  {
    // A real enemy death clears the prediction and withdraws the death panel.
    EventManager.AddEvent(new UINoPredictionEvent());
    if(EnemyInfoPanelHandler.imminentDeathPanel != null)
    {
      EnemyInfoPanelHandler.imminentDeathPanel.SendOut();
    }
  }

  /// <summary>
  /// When the mouse cell is the enemy's cell, the panel slides in for an unprotected death and out
  /// otherwise. Anywhere else it slides out unless the top panel's type is a subclass of
  /// EnemyInfoPanel; IsSubclassOf is false for EnemyInfoPanel itself.
  /// </summary>
  protected virtual void SetImminentDeathPanel()
  {
    if(this.panel.Enemy != null)
    {
      if(GameManager.interfaceManager.MouseGridX == this.panel.Enemy.GridPosX && GameManager.interfaceManager.MouseGridY == this.panel.Enemy.GridPosY)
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

  public void SetNewEnemy()
  {
    this.ClearPredictionText();

    this.win = false;
    this.deathProtected = false;
    this.death = false;
    this.dodge = false;
    this.weaken = false;
    this.curse = false;
    this.corrode = false;
    this.retaliateFireball = false;
    this.petrify = false;
    this.poison = false;
    this.manaburn = false;
    this.strikeFirst = false;
  }

  public void ClearPredictionText()
  {
    // This is the default first line when no flag applies.
    this.prediction01 = this.textManager.GetText("UI_CombatPrediction_SAFE");
    this.prediction02 = string.Empty;
  }

  /// <summary>
  /// Checks run in a fixed order and later ones overwrite earlier text, so the order sets priority.
  /// Example: win with dodge gives the victory line with a dodge line below it, and adding poison
  /// replaces the dodge line. Corrosion, manaburn, death, petrification and a dodge without a win
  /// each replace the whole text, and the last of these to apply wins.
  /// </summary>
  public virtual string GetPredictionText()
  {
    if(this.win)
    {
	    this.prediction01 = this.textManager.GetText("UI_CombatPrediction_VICTORY");
      if(this.dodge)
      {
        this.prediction02 = this.textManager.GetText("UI_CombatPrediction_DODGE");
      }
      if(this.deathProtected)
      {
        this.prediction01 = this.textManager.GetText("UI_CombatPrediction_PROTECTED_VICTORY");
        this.prediction02 = string.Empty;
      }
    }
    if(this.weaken)
    {
      this.prediction02 = this.textManager.GetText("UI_CombatPrediction_WEAKEN");
    }
    if(this.curse)
    {
      this.prediction02 = this.textManager.GetText("UI_CombatPrediction_CURSED");
    }
    if(this.poison)
    {
      this.prediction02 = this.textManager.GetText("UI_CombatPrediction_POISONED");
    }
    if(this.corrode)
    {
      this.prediction01 = this.textManager.GetText("UI_CombatPrediction_CORROSION");
      this.prediction02 = string.Empty;
    }
    if(this.manaburn)
    {
      this.prediction01 = this.textManager.GetText("UI_CombatPrediction_MANABURN");
      this.prediction02 = string.Empty;
    }
    if(this.death)
    {
      if(!this.deathProtected)
      {
        this.prediction01 = this.textManager.GetText("UI_CombatPrediction_DEATH");
        this.prediction02 = string.Empty;
      }
      if(this.deathProtected && !this.win)
      {
        this.prediction01 = this.textManager.GetText("UI_CombatPrediction_PROTECTED");
        this.prediction02 = string.Empty;
      }
      if(this.deathProtected && this.win)
      {
        this.prediction01 = this.textManager.GetText("UI_CombatPrediction_PROTECTED_VICTORY");
        this.prediction02 = string.Empty;
      }
    }
    if(this.petrify)
    {
      this.prediction01 = this.textManager.GetText("UI_CombatPrediction_PETRIFIED");
      this.prediction02 = string.Empty;
      if(this.deathProtected)
      {
        this.prediction01 = this.textManager.GetText("UI_CombatPrediction_PROTECTED");
      }
      if(this.deathProtected & this.win)
      {
        this.prediction01 = this.textManager.GetText("UI_CombatPrediction_PROTECTED_VICTORY");
      }
    }
    if(this.dodge && !this.win)
    {
      this.prediction01 = this.textManager.GetText("UI_CombatPrediction_DODGE");
      this.prediction02 = string.Empty;
    }
    string result = this.prediction01;
    // prediction02 is always assigned before this point, so comparing it to string.Empty decides
    // whether a second line is added.
    if(this.prediction02 != string.Empty)
    {
	    result = this.prediction01 + "\n" + this.prediction02;
    }
    return result;
  }

  public override void PostRemovalHook()
  {
    base.PostRemovalHook();
    // The death panel is shared, so removing any handler withdraws it.
    EnemyInfoPanelHandler.imminentDeathPanel.SendOut();
  }

}
