/*
 * Runs a second tutorial level by reacting to game events with localized speech bubbles, revealed
 * cells and guide glows. The first spawn event shows the opening message and queues a chain of
 * reveals; messageCount then advances through the next two enemy deaths. The attack, health and
 * mana pickup handlers share one pickup counter, and hitblob gates a one-time message on the first
 * GooBlob attack. The attack and goat-click handlers use the goat captured at spawn and
 * dereference it without a check.
 */
using System.Linq;
using UnityEngine;
using System.Xml.Serialization;

public class Tutorial02Handler : GameEventHandler
{
  /// <summary>
  /// Stage counter: 0 before the first spawn, 1 after the intro, 2 after the next enemy death and 3
  /// after the one after that; later deaths show nothing.
  /// </summary>
  int messageCount;
	/// <summary>
	/// Stays 0 until the first attack on a GooBlob, then becomes 1.
	/// </summary>
	int hitblob;
  int killCount;
  /// <summary>
  /// Running total of attack, health and mana pickups combined. Each type shows its message only if
  /// its pickup brings the total to exactly 2, 4 or 6. For example, attack then attack shows the
  /// attack message at 2, but health then health shows nothing.
  /// </summary>
  int pickup;
  /// <summary>
  /// Holds the latest bubble only long enough to set its MaxTextWidth.
  /// </summary>
  SpeechBubblePanel tempPanel;
  EnemyBase goat;

	public Tutorial02Handler() : base(5)
	{
		// Each type added here has a matching ProcessGameEvent overload below.
		typeList.Add(typeof(EnemySpawnEvent));
    typeList.Add(typeof(AttackEvent));
    typeList.Add(typeof(AttackPickupEvent));
    typeList.Add(typeof(HealthPickupEvent));
    typeList.Add(typeof(ManaPickupEvent));
    typeList.Add(typeof(RevealEvent));
    typeList.Add(typeof(EnemyDeathEvent));
    typeList.Add(typeof(MoveEvent));

    typeList.Add(typeof(Tutorial02GoatClickEvent));

		messageCount = 0;
	}

	/// <summary>
	/// Removes and kills at most one glow pickup, over or under fog, at the given cell; a cell with
	/// no glow is left unchanged.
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
		if(messageCount == 0)
		{
      // Incremented first so the intro runs only on the first spawn event.
      messageCount++;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign009"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
      EventManager.AddEvent(new GlowSpawnEvent(_event.parentLevel,new GridPos(1,17),false));
      GridLevel level = GameManager.gridManager.CurrentGrid;
      // Reveals (1,17) and a path of cells. The glyph animations are delayed 0.3 apart, from 0 to
      // 2.1; they walk the path and end with a second animation on (1,17).
      EventManager.AddEvent(new RevealEvent(level,1,17,false,false));
      EventManager.AddEvent(new RevealEvent(level,3,13,false,false));
      EventManager.AddEvent(new RevealEvent(level,3,14,false,false));
      EventManager.AddEvent(new RevealEvent(level,3,15,false,false));
      EventManager.AddEvent(new RevealEvent(level,3,16,false,false));
      EventManager.AddEvent(new RevealEvent(level,3,17,false,false));
      EventManager.AddEvent(new RevealEvent(level,2,18,false,false));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(1,17),0.0f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(3,13),0.3f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(3,14),0.6f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(3,15),0.9f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(3,16),1.2f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(3,17),1.5f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(2,18),1.8f));
      EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(1,17),2.1f));
		}

    if(_event.enemyType == typeof(TutorialGoat01))
    {
      // The goat reference is used by the attack and click handlers and is never cleared.
      goat = _event.parentLevel.GetEnemy(_event.gridX,_event.gridY);
    }
	}

  public virtual void ProcessGameEvent(AttackEvent _event)
  {
    // Only the first GooBlob attack shows this message.
    if(hitblob == 0 && _event.enemy.GetType() == typeof(GooBlob))
    {
      hitblob = 1;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign016"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
    }
    // Every attack on the goat, not only the first, shows the bubble, adds a pacifist effect
    // carrying a Tutorial02GoatClickEvent and sets the player's health to 16.
    if(_event.enemy.GetType() == typeof(TutorialGoat01))
    {
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_3a"),null,ImageAlign.left,new Vector2(goat.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,goat.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
      goat.Effects.AddEffectInstance(typeof(PacifistEffect),new PacifistEffect(goat.Effects,new Tutorial02GoatClickEvent()));
      GameManager.player.Health = 16;
    }
  }

  public virtual void ProcessGameEvent(AttackPickupEvent _event)
  {
    pickup++;
    // The == check fires at most once, since the shared counter only grows.
    if(pickup == 2)
    {
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign012"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
    }
  }

  public virtual void ProcessGameEvent(HealthPickupEvent _event)
  {
    pickup++;
    if(pickup == 4)
    {
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign015"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
    }
  }

  public virtual void ProcessGameEvent(ManaPickupEvent _event)
  {
    pickup++;
    if(pickup == 6)
    {
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_2"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
    }
  }

  public virtual void ProcessGameEvent(RevealEvent _event)
  {
    // Fires on each reveal of the goat's cell. The bubble anchors on the player, a glow at (3,3)
    // is spawned only while (3,4) is hidden, and a glow at (4,7) is spawned every time.
    if(_event.grid.GetEnemy(_event.xGridPos,_event.yGridPos) != null && _event.grid.GetEnemy(_event.xGridPos,_event.yGridPos).GetType() == typeof(TutorialGoat01))
    {
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_3"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
      GridLevel level = GameManager.gridManager.CurrentGrid;
      if(!level.IsRevealed(3,4))
      {
        EventManager.AddEvent(new GlowSpawnEvent(level,new GridPos(3,3),true));
      }
      EventManager.AddEvent(new GlowSpawnEvent(level,new GridPos(4,7),false));
    }
  }

  public virtual void ProcessGameEvent(EnemyDeathEvent _event)
  {
    // The stages advance on any enemy death, regardless of the dead enemy's type. The first stage
    // also clears the intro glow at (1,17).
    if(messageCount == 1)
    {//this triggers from killing GooBlob
      messageCount++;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign010"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
      killGlow(new GridPos(1,17));
    }
    else if(messageCount == 2)
    {//this trigers from killing all the tiny snakes
      messageCount++;
      tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign013"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
      tempPanel.MaxTextWidth = 8.0f;
    }
  }

  public virtual void ProcessGameEvent(MoveEvent _event)
  {
    // Has no stage or one-time check, so the message reappears each time the player moves onto
    // (4,7), where a glow is placed when the goat is revealed.
    if(_event.xGridPos == 4 && _event.yGridPos == 7)
    {//meat man move trigger
      SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_4"),null,ImageAlign.left,new Vector2(GameManager.player.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,GameManager.player.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.none,SpeechBubbleType.game_event);
    }
  }

  public virtual void ProcessGameEvent(Tutorial02GoatClickEvent _event)
  {
    // Shows the same text as the goat-attack bubble and dereferences goat without a null check.
    tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign018_3a"),null,ImageAlign.left,new Vector2(goat.GridPosX+0.5f+GameManager.gridManager.CurrentGrid.transform.position.x,goat.GridPosY+0.5f+GameManager.gridManager.CurrentGrid.transform.position.y),SpeechBubbleAlign.right,SpeechBubbleType.game_event);
    tempPanel.MaxTextWidth = 8.0f;
  }
}
