/*
 * Three event handlers run scripted encounters in sub-dungeons. Each reacts to game events and
 * queues new ones through EventManager, mostly speech bubbles built from localized text and
 * registered as popup panels. The Hit Ball handler keeps a progress counter that picks the intro
 * line, the opponent and the prize. A sign event, an arena event from the Yes button and an enemy
 * death event form a loop that repeats over three rounds. The Sea Warrior handler plays its boss
 * speech once, when the boss is first revealed or blinks, and records the boss's grid for later
 * reactions. The Saint Solitude handler sells a one-time glyph for 25 gold and afterwards answers
 * with a random blessing.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



//Hit Ball sub-dungeon
public class HitBallSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Round counter, 0 before any win. It is only raised in the EnemyDeathEvent handler, to 1, 2
    /// or 3 when HitBaller1, HitBaller2 or HitBaller3 dies. Choosing No or never fighting leaves it
    /// unchanged, so the same round is offered again at the next sign event.
    /// </summary>
    private int progress;

    /// <summary>
    /// Each type added to typeList has a matching ProcessGameEvent overload below: the sign talk,
    /// the start of a fight and the end of a fight.
    /// </summary>
    public HitBallSubDungeonHandler()
        : base(5)
    {
        typeList.Add(typeof(HitBallSubDungeonEvent));
        typeList.Add(typeof(HitBallArenaEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    /// <summary>
    /// Shows the intro line for the current round beside the actor, with its portrait at scale 2,
    /// at the position ConvertGridPos derives from its grid cell. Rounds 0 to 2 offer No, which
    /// gets no event here, and Yes, which queues HitBallArenaEvent on mouse release. Round 3 shows
    /// the final line with no buttons, so the sign can start no further fight. Any other progress
    /// value shows nothing.
    /// </summary>
    public virtual void ProcessGameEvent(HitBallSubDungeonEvent _event)
    {
        if (progress == 0)
        {
            List<ButtonBase> tempButtons = new List<ButtonBase>();

            string tempString = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro01");

            string avatarPath = "textures/Portraits/Enemy/Bandit";
            SpriteBase tempSprite = _event.actor.GetPortrait(2.0f, 2.0f);
            Vector2 tempButtonPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            PaperTextButton noButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
            tempButtons.Add(noButton);

            PaperTextButton yesButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
            yesButton.AddEvent(InputEventType.MouseRelease, typeof(HitBallArenaEvent));
            tempButtons.Add(yesButton);
            
            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempButtons, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }

        if (progress == 1)
        {
            List<ButtonBase> tempButtons = new List<ButtonBase>();

            string tempString = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro02");

            string avatarPath = "textures/Portraits/Enemy/Bandit";
            SpriteBase tempSprite = _event.actor.GetPortrait(2.0f, 2.0f);
            Vector2 tempButtonPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            PaperTextButton noButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
            tempButtons.Add(noButton);

            PaperTextButton yesButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
            yesButton.AddEvent(InputEventType.MouseRelease, typeof(HitBallArenaEvent));
            tempButtons.Add(yesButton);
            
            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempButtons, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }
        
        if (progress == 2)
        {
            List<ButtonBase> tempButtons = new List<ButtonBase>();

            string tempString = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro03");

            string avatarPath = "textures/Portraits/Enemy/Bandit";
            SpriteBase tempSprite = _event.actor.GetPortrait(2.0f, 2.0f);
            Vector2 tempButtonPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            PaperTextButton noButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
            tempButtons.Add(noButton);

            PaperTextButton yesButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
            yesButton.AddEvent(InputEventType.MouseRelease, typeof(HitBallArenaEvent));
            tempButtons.Add(yesButton);
            
            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempButtons, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }

        if (progress == 3)
        {
            List<ButtonBase> tempButtons = new List<ButtonBase>();
            
            string tempString = TextManager.getTextManager().GetText("DungeonSign_Hitball_Intro04");
            
            string avatarPath = "textures/Portraits/Enemy/Bandit";
            SpriteBase tempSprite = _event.actor.GetPortrait(2.0f, 2.0f);
            Vector2 tempButtonPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }
    }

    /// <summary>
    /// Starts the fight for the current round. It queues a MoveEvent to cell (3, 4), an opponent
    /// spawned at (3, 2) at the player's level, and near-instant blink animations on both cells.
    /// Progress 0 spawns HitBaller1, 1 spawns HitBaller2 and 2 spawns HitBaller3. At progress 3
    /// nothing is queued, which matches the buttonless final intro.
    /// </summary>
    public virtual void ProcessGameEvent(HitBallArenaEvent _event)
    {
        if (progress == 0)
        {
            EventManager.AddEvent(new MoveEvent(3, 4));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller1), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(3, 2)));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 4), 0.001f));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 2), 0.001f));
        }

        if (progress == 1)
        {
            EventManager.AddEvent(new MoveEvent(3, 4));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller2), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(3, 2)));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 4), 0.001f));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 2), 0.001f));
        }

        
        if (progress == 2)
        {
            EventManager.AddEvent(new MoveEvent(3, 4));
            EventManager.AddEvent(new EnemySpawnEvent(typeof(HitBaller3), GameManager.player.Level, GameManager.gridManager.CurrentGrid, new GridPos(3, 2)));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 4), 0.001f));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 2), 0.001f));
        }
    }

    /// <summary>
    /// Ends a round when the dying enemy's exact type is one of the three opponents. The GetType
    /// equality means a subclass of HitBaller1 would not match, and deaths of any other enemy are
    /// ignored. Each win sets progress, queues a MoveEvent to (3, 8), places a potion on (2, 8) and
    /// grants gold, with the reward growing per round: round 1 gives a health potion and 5 gold,
    /// round 2 a mana potion and 10, round 3 a reflex potion and 15.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        //Advance to prize room
        if (_event.enemy.GetType() == typeof(HitBaller1))
        {
            progress = 1;
            EventManager.AddEvent(new MoveEvent(3, 8));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 8), 0.001f));
            EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 8), new HealthPotionItem()));
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 5));

            List<ButtonBase> tempButtons = new List<ButtonBase>();

            string tempString = TextManager.getTextManager().GetText("DungeonSign_Hitball_Victory01");

            string avatarPath = "textures/Portraits/Enemy/Bandit";
            // Unlike the intro, this portrait is cut from the Bandit texture as the 128 by 128
            // region at its origin. The bubble sits at the fixed grid-local point (1.5, 8.5) plus
            // the current grid's world position, so a grid at (10, 0) puts it at (11.5, 8.5).
            SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateSprite(avatarPath, new Vector4(0, 0, 128, 128), 2.0f, 2.0f);
            Vector2 tempButtonPos = new Vector2(1.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 8.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }
        
        //Advance to prize room
        if (_event.enemy.GetType() == typeof(HitBaller2))
        {
            progress = 2;
            EventManager.AddEvent(new MoveEvent(3, 8));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 8), 0.001f));
            EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 8), new ManaPotionItem()));
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 10));
            
            List<ButtonBase> tempButtons = new List<ButtonBase>();

            string tempString = TextManager.getTextManager().GetText("DungeonSign_Hitball_Victory02");

            string avatarPath = "textures/Portraits/Enemy/Bandit";
            SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateSprite(avatarPath, new Vector4(0, 0, 128, 128), 2.0f, 2.0f);
            Vector2 tempButtonPos = new Vector2(1.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 8.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }
        
        //Advance to prize room
        if (_event.enemy.GetType() == typeof(HitBaller3))
        {
            progress = 3;
            EventManager.AddEvent(new MoveEvent(3, 8));
            EventManager.AddEvent(new AnimBlinkEvent(new GridPos(3, 8), 0.001f));
            EventManager.AddEvent(new ItemSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 8), new ReflexPotionItem()));
            EventManager.AddEvent(new EarnGoldEvent(GameManager.player, 15));
            
            List<ButtonBase> tempButtons = new List<ButtonBase>();

            string tempString = TextManager.getTextManager().GetText("DungeonSign_Hitball_Victory03");

            string avatarPath = "textures/Portraits/Enemy/Bandit";
            SpriteBase tempSprite = SpriteLoader.GetSpriteLoader().CreateSprite(avatarPath, new Vector4(0, 0, 128, 128), 2.0f, 2.0f);
            Vector2 tempButtonPos = new Vector2(1.5f + GameManager.gridManager.CurrentGrid.transform.position.x, 8.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }
    }
}

//Sea Warrior Boss sub-dungeon
public class SeaWarriorSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Grid that held the Sea Warrior when it spoke, taken from its ParentLevel. It stays null
    /// until a SeaWarriorEvent is handled, and the damage and knockback handlers skip their checks
    /// while it is null.
    /// </summary>
    private GridLevel myGrid;
    /// <summary>
    /// Makes the boss speech play once per handler instance. Both RevealEvent and EnemyBlinkEvent
    /// can trigger it, and whichever arrives first sets this flag.
    /// </summary>
    private bool hasTalked = false;

    /// <summary>
    /// Registers the two scripted events, the player damage, knockback and death events, and the
    /// reveal and blink events that can start the speech.
    /// </summary>
    public SeaWarriorSubDungeonHandler()
        : base(5)
    {
        typeList.Add(typeof(SeaWarriorEvent));
        typeList.Add(typeof(SeaWarriorReactEvent));

        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyKnockBackEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyBlinkEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {

    }

    /// <summary>
    /// While the reacting actor still has health, walks every cell of myGrid and queues an
    /// EnemyBlinkEvent with a default GridPos for each enemy not under SlowedEffect; slowed enemies
    /// are skipped. This relies on SeaWarriorEvent having set myGrid first. Because EnemyBlinkEvent
    /// is also registered here, a blinking Sea Warrior comes back through the blink handler, where
    /// hasTalked keeps the speech from repeating.
    /// </summary>
    public virtual void ProcessGameEvent(SeaWarriorReactEvent _event)
    {
        if (_event.actor.Health > 0)
        {
            for (int xBlocks = 0; xBlocks < myGrid.xBlocks; xBlocks++)
            {
                for (int yBlocks = 0; yBlocks < myGrid.yBlocks; yBlocks++)
                {
                    EnemyBase enemy = myGrid.GetEnemy(xBlocks, yBlocks);
                    if (enemy != null)
                    {
                        if (!enemy.Effects.CheckEffect(typeof(SlowedEffect)))
                        {
                            EventManager.AddEvent(new EnemyBlinkEvent(enemy, new GridPos()));
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// The knockback, melee damage and spell damage handlers share one guard. myGrid must be set,
    /// the current grid must be that same object, and the enemy must be exactly SeaWarrior rather
    /// than a subclass.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyKnockBackEvent _event)
    {
        if (myGrid != null)
        {
            if (GameManager.gridManager.CurrentGrid == myGrid)
            {
                if (_event.enemy.GetType() == typeof(SeaWarrior))
                {
                }
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        if (myGrid != null)
        {
            if (GameManager.gridManager.CurrentGrid == myGrid)
            {
                if (_event.enemy.GetType() == typeof(SeaWarrior))
                {
                }
            }
        }
    }

    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        if (myGrid != null)
        {
            if (GameManager.gridManager.CurrentGrid == myGrid)
            {
                if (_event.enemy.GetType() == typeof(SeaWarrior))
                {
                }
            }
        }
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        EnemyBase enemy = null;
        // IsEnemy is checked before GetEnemy, so revealing an empty cell leaves enemy null and
        // nothing happens.
        if (_event.grid.IsEnemy(_event.xGridPos, _event.yGridPos))
        {
            enemy = _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos);
        }
        if (enemy != null)
        {
            if (enemy.GetType() == typeof(SeaWarrior))
            {
                if (!hasTalked)
                {
                    EventManager.AddEvent(new SeaWarriorEvent(enemy));
                    hasTalked = true;
                }
            }
        }
    }

    /// <summary>
    /// Same one-time trigger as the reveal path, for a Sea Warrior reached through a blink instead
    /// of a reveal.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyBlinkEvent _event)
    {
        if (_event.enemy.GetType() == typeof(SeaWarrior))
        {
            if (!hasTalked)
            {
                EventManager.AddEvent(new SeaWarriorEvent(_event.enemy));
                hasTalked = true; ;
            }
        }
    }

    /// <summary>
    /// Records the boss's grid, then shows its speech with a single OK button and queues
    /// AnimGodDiscoveryEvent at cell (7, 7). The bubble position adds 0.5 to the actor's grid
    /// coordinates and then adds the current grid's world position. An actor at (2, 5) on a grid at
    /// (10, 0) gets (12.5, 5.5). The cast assumes the actor's ParentLevel is a GridLevel.
    /// </summary>
    public virtual void ProcessGameEvent(SeaWarriorEvent _event)
    {
        myGrid = (GridLevel)_event.actor.ParentLevel;

        List<ButtonBase> tempButtons = new List<ButtonBase>();
        
        string tempString = string.Empty;

        tempString = TextManager.getTextManager().GetText("EnemyBossSpeech_SeaWarrior");
        
        SpriteBase tempSprite = _event.actor.GetPortrait();
        Vector2 tempButtonPos = new Vector2(_event.actor.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.actor.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y);

        PaperTextButton okayButton = PaperTextButton.CreateNew(4.0f, 1.0f, TextManager.getTextManager().GetText("System_Button_OK"), 2);
        tempButtons.Add(okayButton);

        SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempButtons, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        EventManager.AddEvent(new AnimGodDiscoveryEvent(new GridPos(7, 7)));
    }
}

//Saint Solitude sub-dungeon
public class SolitudeSubDungeonHandler : GameEventHandler
{
    /// <summary>
    /// Set once the glyph has been bought. From then on the sign event switches from the sale offer
    /// to random blessings; nothing here resets it.
    /// </summary>
    private bool triggered = false;

    public SolitudeSubDungeonHandler()
        : base(5)
    {
        typeList.Add(typeof(SolitudeSubDungeonEvent));
        typeList.Add(typeof(SolitudeEnlightEvent));
    }

    /// <summary>
    /// Before the purchase, offers the glyph with No always present and Yes only when the player
    /// holds at least 25 gold, so a player with 24 sees only No. Yes queues SolitudeEnlightEvent
    /// with the actor attached, and the next handler uses that actor for its portrait and position.
    /// </summary>
    public virtual void ProcessGameEvent(SolitudeSubDungeonEvent _event)
    {
        if (!triggered)
        {
            List<ButtonBase> tempButtons = new List<ButtonBase>();

            string tempString = TextManager.getTextManager().GetText("DungeonSign_SaintSolitudeOffer");
            

            SpriteBase tempSprite = _event.actor.GetPortrait(2.0f, 2.0f);
            Vector2 tempButtonPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            PaperTextButton noButton = PaperTextButton.CreateNew(3.0f, 1.0f, TextManager.getTextManager().GetText("No"), 2);
            tempButtons.Add(noButton);

            if (GameManager.player.Gold >= 25)
            {
                PaperTextButton yesButton = PaperTextButton.CreateNew(3.0f, 1.0f, TextManager.getTextManager().GetText("Yes"), 2);
                yesButton.AddEvent(InputEventType.MouseRelease, typeof(SolitudeEnlightEvent), _event.actor);
                tempButtons.Add(yesButton);
            }
            
            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempButtons, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech );
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }
        else
        {
            List<ButtonBase> tempButtons = new List<ButtonBase>();

            // With integer arguments, Unity's Random.Range excludes the maximum, giving 0 to 11.
            // Single digits get a leading zero, so 7 becomes "07" and the key becomes
            // "DungeonSign_SaintSolitude07", while 11 stays "11".
            string blessingKey = Mathf.FloorToInt(UnityEngine.Random.Range(0, 12)).ToString();
            if (blessingKey.Length < 2) { blessingKey = "0" + blessingKey; }
            string keyString = "DungeonSign_SaintSolitude" + blessingKey;
            string tempString = TextManager.getTextManager().GetText(keyString);
            
            SpriteBase tempSprite = _event.actor.GetPortrait(2.0f, 2.0f);
            Vector2 tempButtonPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

            SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString,  tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech );
            EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
        }
    }

    /// <summary>
    /// Marks the sale done, queues the 25 gold spend and the RevealGlyph grant, then shows the
    /// accepted line. The amount matches the 25 gold check that decided whether Yes was shown; gold
    /// is not checked again here.
    /// </summary>
    public virtual void ProcessGameEvent(SolitudeEnlightEvent _event)
    {
        triggered = true;

        int xGrid = 7;
        int yGrid = 4;

        EventManager.AddEvent(new SpendGoldEvent(GameManager.player, 25));
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, new RevealGlyph()));

        List<ButtonBase> tempButtons = new List<ButtonBase>();
        
        string tempString = TextManager.getTextManager().GetText("DungeonSign_SaintSolitudeAccepted");


        SpriteBase tempSprite = _event.actor.GetPortrait(2.0f, 2.0f);
        Vector2 tempButtonPos = SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.actor.GridPosX, _event.actor.GridPosY);

        SpeechBubblePanel tempPanel = SpeechBubblePanel.CreateNew(tempString, tempSprite, ImageAlign.left, tempButtonPos, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        EventManager.AddEvent(new UIRegisterPopupPanelEvent(tempPanel, 0.3f));
    }
}
