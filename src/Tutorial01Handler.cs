/*
 * Runs a scripted tutorial level by reacting to game events. The constructor lists the event types
 * it handles. Each ProcessGameEvent overload checks shared progress state, then shows a localized
 * speech bubble, moves guide glows or queues more events. messageCount is a stage counter that
 * spawn, reveal, enemy death and move events advance in turn, while beatMeat, goatHits and the two
 * selection flags gate one-off reactions. The first spawn event fills the map with random enemies
 * and places glows. Later spawn events store the tutorial enemies that the click, level-up and
 * selection handlers dereference, so those enemies must have spawned first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System.Xml.Serialization;

public class Tutorial01Handler : GameEventHandler
{
  /// <summary>
  /// Stage counter: 0 before the first spawn, 1 after setup, 2 after an enemy is first revealed, 3
  /// after the next enemy death and 4 after the player reaches cell (11,9). A MeatMan death also
  /// raises it by one, outside that sequence.
  /// </summary>
  int messageCount;
	/// <summary>
	/// Stays 0 until the meatman's first message has been shown, by either an under-levelled attack
	/// or a click. It is 1 afterwards, which switches both paths to the repeat message.
	/// </summary>
	int beatMeat;
  /// <summary>
  /// Counts attacks on the tutorial goat; the victory event is queued only on the second.
  /// </summary>
  int goatHits;
  /// <summary>
  /// banditSelected and goblinSelected latch the one-time reactions in the SelectEnemyAtPosEvent
  /// handler.
  /// </summary>
  bool banditSelected;
  bool goblinSelected;

  /// <summary>
  /// References captured from spawn events. meatman and goat are set to null once their pacifist
  /// effect is lifted, which stops the level-up and Tutorial01Event handlers from repeating. The
  /// click and selection handlers dereference these fields without a null check.
  /// </summary>
  EnemyBase meatman;
  EnemyBase goat;
  EnemyBase bandit;
  EnemyBase goblin;

	public Tutorial01Handler() : base(5)
	{
		// Each type added here has a matching ProcessGameEvent overload below.
		typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(AttackEvent));
    typeList.Add(typeof(RevealEvent));
    typeList.Add(typeof(MoveEvent));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(PlayerDeathEvent));
    typeList.Add(typeof(LevelUpEvent));
    typeList.Add(typeof(Tutorial01Event));
    typeList.Add(typeof(Tutorial01MeatManClickEvent));
    typeList.Add(typeof(Tutorial01GoatClickEvent));
    typeList.Add(typeof(Tutorial01BanditClickEvent));
    typeList.Add(typeof(SelectEnemyAtPosEvent));

		messageCount = 0;
		beatMeat = 0;
    goatHits = 0;
	}

	/// <summary>
	/// Removes the first glow pickup found at the given cell, over or under fog, from the current
	/// grid and kills it. The break limits each call to one glow; a cell with no glow is left
	/// unchanged.
	/// </summary>
	public void killGlow(GridPos _glowPos)
	{
		foreach(PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_glowPos.x,_glowPos.y))
		{
			if(pickup.GetType() == typeof(GlowOverFogPickup) || pickup.GetType()  == typeof(GlowUnderFogPickup))
			{
				GameManager.gridManager.CurrentGrid.RemovePickup(_glowPos.x,_glowPos.y,pickup);
				pickup.Kill();
				break;
			}
		}
	}

	public virtual void ProcessGameEvent(EnemySpawnEvent _event)
	{
		// This block runs on the first spawn event only, because messageCount is incremented at
		// its end.
		if(messageCount == 0)
		{
      List<System.Type> enemyList = new List<Type>();
      enemyList.Add(typeof(Goblin));
      enemyList.Add(typeof(MeatMan));
      enemyList.Add(typeof(Warlock));
      enemyList.Add(typeof(Goat));
      enemyList.Add(typeof(Zombie));
      enemyList.Add(typeof(Wraith));
      enemyList.Add(typeof(Serpent));
      enemyList.Add(typeof(Gorgon));
      // Places 60 random enemies on destroyed-floor cells in a 20 by 20 area. Random.Range with
      // ints excludes its upper bound, so x and y run 0 to 19 and enemy levels run 1 to 8. The
      // loop ends only after 60 qualifying cells have been converted, so the grid must hold at
      // least that many outside the excluded band.
      int enemyCount = 60;

      while(enemyCount > 0)
      {
        int x = UnityEngine.Random.Range(0,20);
        int y = UnityEngine.Random.Range(0,20);
        // Skips the band x 8..14, y 3..5; for example (10,4) is rejected, while (10,6) is accepted
        // if it is destroyed floor.
        if(x < 8 || x > 14 || y < 3 || y > 5)
        {
          if((GameManager.gridManager.CurrentGrid.GetGridFlags(new GridPos(x,y)) & GridFlags.DestroyedFloor) != 0)
          {
            // The cell is made passable and its floor restored before the enemy spawn is queued
            // onto it.
            GameManager.gridManager.CurrentGrid.SetGridFlags(new GridPos(x,y),GridFlags.Passable);
            EventManager.AddEvent(new FloorAddEvent(new GridPos(x,y)));
            EventManager.AddEvent(new EnemySpawnEvent(enemyList[UnityEngine.Random.Range(0,enemyList.Count)],UnityEngine.Random.Range(1,9),GameManager.gridManager.CurrentGrid,new GridPos(x,y),null));
            enemyCount--;
          }
        }
      }

      messageCount++;
      string textTemp = TextManager.getTextManager().GetText("DungeonTutorial_Sign000");
      if(Controls.TouchMode) textTemp = TextManager.getTextManager().GetText("DungeonTutorial_Sign000_mobile");
      // The anchor is the centre of the player's cell in world space: grid coordinates plus 0.5,
      // offset by the grid's transform. With the player at (3,4) and the grid at x 10, y 0, the
      // bubble anchors at (13.5,4.5). Every bubble in this class follows this pattern, using the
      // player's, an enemy's or a revealed cell's position.
      SpeechBubblePanel.CreateNew(textTemp,null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
			EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(5,10),true));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(6,10),false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(7,10),false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(8,10),false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(13,11),false));
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(14,16),false));

      //for the wall goblin.
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(11,9),false));
		}

    //saving off enemies for later
		if(_event.enemyType == typeof(MeatMan))
		{
			// GetEnemy may return null here; only the goat is checked before use.
			meatman = _event.parentLevel.GetEnemy(_event.gridX,_event.gridY);
		}
    if(_event.enemyType == typeof(TutorialGoat01))
    {
      goat = _event.parentLevel.GetEnemy(_event.gridX,_event.gridY);
      if(goat != null)
      {
        // The goat gets a pacifist effect that carries a Tutorial01GoatClickEvent, the event type
        // the goat-click handler below processes.
        goat.Effects.AddEffectInstance(typeof(PacifistEffect),new PacifistEffect(goat.Effects,new Tutorial01GoatClickEvent()));
      }
    }
    if(_event.enemyType == typeof(TutorialBanditPacifist))
    {
      bandit = _event.parentLevel.GetEnemy(_event.gridX,_event.gridY);
    }
    // Only the goblin spawned at (8,10) is stored; goblins spawned elsewhere, including the random
    // ones, are ignored.
    if(_event.enemyType == typeof(Goblin) && _event.gridX == 8 && _event.gridY == 10)
    {
      goblin = _event.parentLevel.GetEnemy(_event.gridX,_event.gridY);
    }
	}

  public virtual void ProcessGameEvent(AttackEvent _event)
  {
    // Reacts only when the MeatMan's level is higher than the player's.
    if(_event.enemy.GetType() == typeof(MeatMan) && _event.player.Level < _event.enemy.Level)
    {
      if(beatMeat == 0)
      {
        beatMeat = 1;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
        // Requires meatman to have been captured at spawn. The glow at (13,11) is then moved to
        // (13,9), unless (13,8) is already revealed.
        meatman.Effects.AddEffectInstance(typeof(PacifistEffect),new PacifistEffect(meatman.Effects,new Tutorial01MeatManClickEvent()));
        killGlow(new GridPos(13,11));
        GridLevel level = GameManager.gridManager.CurrentGrid;
        if(!level.IsRevealed(13,8))
        {
          EventManager.AddEvent(new GlowSpawnEvent(level,new GridPos(13,9),true));
        }
      }
      else
      {
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005_2"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.speech);
        // Repeat attacks reset the fight: both sides are healed by their missing amount, so
        // HealthMax 20 with Health 7 adds 13.
        GameManager.player.AddHealth(GameManager.player.HealthMax-GameManager.player.Health,false);
        _event.enemy.AddHealth(_event.enemy.HealthMax-_event.enemy.Health);
      }
    }
    if(_event.enemy.GetType() == typeof(TutorialGoat01))
    {
      goatHits++;
      // Using == rather than >= queues the victory once; the third and later hits pass over it.
      if(goatHits == 2)
      {
        EventManager.AddEventAtEndOfQueue(new PuzzleVictoryEvent());
      }
    }
  }

  public virtual void ProcessGameEvent(RevealEvent _event)
  {
    // Stage 1 to 2 happens on the first reveal of a cell holding an enemy, with the bubble
    // anchored on that cell rather than on the player.
    if(_event.grid.GetEnemy(_event.xGridPos,_event.yGridPos) != null && messageCount == 1)
    {
      messageCount++;
      string textTemp = TextManager.getTextManager().GetText("DungeonTutorial_Sign002");
      if(Controls.TouchMode) textTemp = TextManager.getTextManager().GetText("DungeonTutorial_Sign002_mobile");
      SpeechBubblePanel.CreateNew(textTemp,null,ImageAlign.left,new Vector2(_event.xGridPos+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,_event.yGridPos+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    }
  }

  public virtual void ProcessGameEvent(PlayerDeathEvent _event)
  {
  }

  public virtual void ProcessGameEvent(EnemyDeathEvent _event)
  {
    // Stage 2 to 3 happens on any enemy death after the reveal message, whatever the enemy's type.
    if(messageCount == 2)
    {
      messageCount++;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign003"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
      killGlow(new GridPos(8,10));
    }

    // This check is independent of the stage check above, so a MeatMan death at stage 2 raises
    // messageCount twice, to 4.
    if(_event.enemy.GetType() == typeof(MeatMan))
    {//this is from trying to hit meatman
      messageCount++;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign008"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
      killGlow(new GridPos(13,11));
    }

    // Only TutorialBandit01 deaths clear the glow on the dead enemy's cell; the stored bandit
    // field holds a different type.
    if(_event.enemy.GetType() == typeof(TutorialBandit01))
    {
      killGlow(new GridPos(_event.enemy.GridPosX,_event.enemy.GridPosY));
    }
  }

  public virtual void ProcessGameEvent(LevelUpEvent _event)
  {
    // meatman is non-null only until this block first runs, so the message and the effect removal
    // happen once.
    if(meatman != null)
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign007_1"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
      // The glow at (13,11) is removed and then spawned again with true as its flag.
      killGlow(new GridPos(13,11));
      EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid,new GridPos(13,11),true));
      meatman.Effects.RemoveEffect(typeof(PacifistEffect));
      meatman = null;
    }
  }

  public virtual void ProcessGameEvent(MoveEvent _event)
  {
    // Stage 3 to 4 happens when the player steps onto (11,9), where setup placed a glow for the
    // wall goblin.
    if(_event.xGridPos == 11 && _event.yGridPos == 9 && messageCount == 3)
    {
      messageCount++;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign003_2"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.speech);
    }
    // Stepping onto (13,5) reveals row 4 from x 12 down to 9, and checking (12,4) makes this
    // happen once. The glyph animations are staggered by 0.25 in the same order, so the reveal
    // sweeps along the row.
    if(_event.xGridPos == 13 && _event.yGridPos == 5 && GameManager.gridManager.CurrentGrid.IsRevealed(12,4) == false)
    {
      GridLevel level = GameManager.gridManager.CurrentGrid;
      EventManager.AddEvent(new RevealEvent(level,12,4,false,false));
      EventManager.AddEvent(new RevealEvent(level,11,4,false,false));
      EventManager.AddEvent(new RevealEvent(level,10,4,false,false));
      EventManager.AddEvent(new RevealEvent(level,9,4,false,false));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(12,4),0.0f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(11,4),0.250f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(10,4),0.500f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(9,4),0.750f));
    }
    // The same pattern applies at (13,15): it reveals (15,16) and (16,16), is guarded by (15,16),
    // and animates glyphs on x 14 to 17 of row 16.
    if(_event.xGridPos == 13 && _event.yGridPos == 15 && GameManager.gridManager.CurrentGrid.IsRevealed(15,16) == false)
    {
      GridLevel level = GameManager.gridManager.CurrentGrid;
      EventManager.AddEvent(new RevealEvent(level,15,16,false,false));
      EventManager.AddEvent(new RevealEvent(level,16,16,false,false));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(14,16),0.0f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(15,16),0.250f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(16,16),0.500f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(17,16),0.750f));
    }
    //end reveal
  }

  public virtual void ProcessGameEvent(Tutorial01Event _event)
  {
    // Runs once, because goat is set to null after its pacifist effect is removed.
    if(goat != null)
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign008_2a"),null,ImageAlign.left,new Vector2(goat.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,goat.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.speech);
      goat.Effects.RemoveEffect(typeof(PacifistEffect));
      goat = null;
    }
  }

  public virtual void ProcessGameEvent(Tutorial01MeatManClickEvent _event)
  {
    // Shares beatMeat with the attack path, so the first message appears once, whichever path
    // comes first. Unlike the attack path, it only removes the glow at (13,11) and spawns none at
    // (13,9).
    if(beatMeat == 0)
    {
      beatMeat = 1;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005"),null,ImageAlign.left,new Vector2(meatman.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,meatman.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
      killGlow(new GridPos(13,11));
    }
    else
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign005_2"),null,ImageAlign.left,new Vector2(meatman.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,meatman.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    }
  }

  public virtual void ProcessGameEvent(Tutorial01GoatClickEvent _event)
  {
    // Dereferences goat without a null check; goat is nulled in the Tutorial01Event handler at the
    // same time its pacifist effect is removed.
    SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign008_1a"),null,ImageAlign.left,new Vector2(goat.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,goat.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    killGlow(new GridPos(13,16));
  }

  public virtual void ProcessGameEvent(Tutorial01BanditClickEvent _event)
  {
    // Chooses the mobile or desktop text; both bubbles anchor on the stored bandit.
    if(Controls.TouchMode)
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign007_2_mobile"),null,ImageAlign.left,new Vector2(bandit.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,bandit.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    }
    else
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign007_2"),null,ImageAlign.left,new Vector2(bandit.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,bandit.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    }
  }

  public virtual void ProcessGameEvent(SelectEnemyAtPosEvent _event)
  {
    // The goblin message shows in touch mode only and is anchored at the fixed world point (21,8),
    // not on the goblin. goblin and bandit are dereferenced here, so both must have been captured
    // at spawn.
    if(!goblinSelected && Controls.TouchMode && _event.pos.x == goblin.GridPosX && _event.pos.y == goblin.GridPosY)
    {
      goblinSelected = true;
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign002_1_mobile"),null,ImageAlign.left,new Vector2(21,8),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    }

    if(!banditSelected && _event.pos.x == bandit.GridPosX && _event.pos.y == bandit.GridPosY)
    {
      // Selecting the bandit lifts its pacifist effect, and banditSelected then blocks a repeat.
      bandit.Effects.RemoveEffect(typeof(PacifistEffect));
      banditSelected = true;
      string textTemp = TextManager.getTextManager().GetText("DungeonTutorial_Sign007_3");
      if(Controls.TouchMode) textTemp = TextManager.getTextManager().GetText("DungeonTutorial_Sign007_3_mobile");
      SpeechBubblePanel.CreateNew(textTemp,null,ImageAlign.left,new Vector2(bandit.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,bandit.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    }
  }
}
