/*
 * Drives a scripted tutorial level by reacting to game events: it shows speech bubbles, spawns
 * glows, edits walls and switches item conversion on at fixed grid tiles. Private flags and
 * counters remember which hints have already fired, so most messages appear only once. goldCount
 * links three handlers. Five gold pickups trigger the wall chipping. Taking the stairs at exactly
 * five gold then sets the count to 21, which passes the 20 gold check in the inventory click
 * handler. The golem found on its first attack is kept in golem and made pacifist until the player
 * converts an item, which removes that effect.
 */
using System;
using UnityEngine;

using Random = UnityEngine.Random;

public class Tutorial03Handler : GameEventHandler {

    private int messageCount;
    private int goldCount = 0;
    /// <summary>
    /// Counts reveals that land on a TutorialGoo; only the counts 1 and 3 produce a message.
    /// </summary>
    private int gooHit = 0;
    /// <summary>
    /// Each of these flags latches true the first time its hint or state is reached and is never
    /// reset here, so the block it guards runs at most once per handler instance.
    /// </summary>
    private bool moved = false;
    private bool movedGlyph = false;
    private bool hasConverted = false;
    private bool mentionDragMenu = false;
    private bool gooSelected = false;

    /// <summary>
    /// Holds the latest bubble whose MaxTextWidth is adjusted right after creation; each such
    /// bubble overwrites it.
    /// </summary>
    private SpeechBubblePanel tempPanel = null;

    /// <summary>
    /// Stays null until the first golem attack before any conversion; while it is null, the click
    /// and convert handlers skip their golem work.
    /// </summary>
    private EnemyBase golem = null;

    public Tutorial03Handler() : base(GameEventPriority.Tutorial_level)
    {
        // Each type registered here has a matching ProcessGameEvent overload below;
        // Tutorial03GolemClickEvent is the event instance handed to the golem's PacifistEffect.
        this.typeList.Add(typeof(GoldPickupEvent));
        this.typeList.Add(typeof(PlayerConvertItemEvent));
        this.typeList.Add(typeof(InventoryAddItemEvent));
        this.typeList.Add(typeof(InventoryBeginClickItemEvent));
        this.typeList.Add(typeof(RevealEvent));
        this.typeList.Add(typeof(DungeonStairsEvent));
        this.typeList.Add(typeof(LevelUpEvent));
        this.typeList.Add(typeof(MoveEvent));
        this.typeList.Add(typeof(AttackEvent));
        
        this.typeList.Add(typeof(EnemyDeathEvent));
        this.typeList.Add(typeof(Tutorial03GolemClickEvent));

        this.typeList.Add(typeof(SelectEnemyAtPosEvent));

        this.messageCount = 0;
    }

    /// <summary>
    /// Removes the first glow pickup on the tile, over or under fog, from the grid and kills it.
    /// The loop breaks right after, so at most one glow is cleared per call even if both kinds
    /// share the tile.
    /// </summary>
    public void killGlow(GridPos _glowPos)
    {
        foreach (PickupBase pickup in GameManager.gridManager.CurrentGrid.GetPickupList(_glowPos.x, _glowPos.y))
        {
            if (pickup.GetType() == typeof(GlowOverFogPickup) || pickup.GetType() == typeof(GlowUnderFogPickup))
            {
                GameManager.gridManager.CurrentGrid.RemovePickup(_glowPos.x, _glowPos.y, pickup);
                pickup.Kill();

                break;

            }
        }
    }
    #region GameEvent Processing Implementation

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        // Goo attacks deal their Damage to the player through a queued PlayerHealthEvent.
        if (_event.enemy.GetType() == typeof(TutorialGoo))
        {
            EventManager.AddEvent(new PlayerHealthEvent(GameManager.player, _event.enemy.Damage));
        }

        // Golem attacks only talk while no item has been converted; once PlayerConvertItemEvent
        // sets hasConverted, they pass silently.
        if (_event.enemy.GetType() == typeof(TutorialGolem) && !this.hasConverted)
        {

            string golemTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1");

            if (Controls.TouchMode)
            {
                golemTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1_mobile");
            }

            // The bubble is anchored at the tile centre in world space: grid position plus 0.5
            // plus the grid's transform offset. For example, a golem at (3,5) on a grid at (0,0)
            // gives (3.5,5.5).
            SpeechBubblePanel.CreateNew(golemTalk, null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            // Only the first golem attack stores the enemy and adds the PacifistEffect, so later
            // attacks do not stack the effect.
            if (golem == null)
            {
                golem = _event.enemy;
                golem.Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(golem.Effects, new Tutorial03GolemClickEvent()));
            }
        }
        


    }
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Any dying enemy clears one glow on its tile; a dead goo also stops the FireballGlyph
        // glow in the inventory.
        this.killGlow(new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY));

        if (_event.enemy.GetType() == typeof(TutorialGoo))
        {
            GameManager.player.Inventory.RemoveGlowingItem(typeof(FireballGlyph));
        }
    }
    public virtual void ProcessGameEvent(Tutorial03GolemClickEvent _event)
    {   
        // Repeats the golem's hint at its current tile; before the first golem attack, golem is
        // null and the click does nothing.
        if (golem != null)
        {
            string golemTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1");

            if (Controls.TouchMode)
            {
                golemTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign024_1_mobile");
            }
            SpeechBubblePanel.CreateNew(golemTalk, null, ImageAlign.left, new Vector2(golem.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, golem.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
        }
    }
    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        // Every item added gets ConversionValue -1, which fails the positive-value check in the
        // click handler until a reveal at (3,5) sets FireballGlyph to 100.
        _event.item.ConversionValue = -1;


        GridLevel currentGrid = GameManager.gridManager.CurrentGrid;

        EventManager.AddEvent(new EnemySelectedPanelButtonGlowEvent(true, 1));


        // The glow at (1,6) is only spawned while tile (1,5) is still hidden.
        if (!currentGrid.IsRevealed(1, 5))
        {
            EventManager.AddEvent(new GlowSpawnEvent(currentGrid, new GridPos(1, 6), false));
        }

    }

    public virtual void ProcessGameEvent(InventoryBeginClickItemEvent _event)
    {
        // All three conditions must hold: the item is a FireballGlyph, its ConversionValue is
        // above zero, and goldCount is at least 20, which the stairs handler reaches by setting
        // 21.
        if (_event.item.GetType() == typeof(FireballGlyph) && _event.item.ConversionValue > 0 && goldCount >= 20)
        {
            // Panel 0 of the panel stack is cast to the inventory panel to show the FireballGlyph
            // conversion glow trail.
            PlayerInventoryPanel inventoryPanel = (PlayerInventoryPanel)GameManager.interfaceManager.PanelStack.GetPanel(0);
            inventoryPanel.ShowConversionGlowTrail(typeof(FireballGlyph));
        }

    }
    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {


        // Any conversion shows this bubble beside the player, spawns a glow at (3,5) and frees the
        // golem by removing its PacifistEffect.
        tempPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign025"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left);
        tempPanel.MaxTextWidth = 7;
        this.hasConverted = true;
        EventManager.AddEvent(new GlowSpawnEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 5), false));

        if (golem != null)
        {
            golem.Effects.RemoveEffect(typeof(PacifistEffect));
        }


    }

    public virtual void ProcessGameEvent(GoldPickupEvent _event)
    {
        // Counts every gold pickup; only the fifth fires the bubble and the chipping, since the
        // stairs handler jumps the count to 21, so it never equals 5 again.
        goldCount += 1;

        if (goldCount == 5)
        {
            // This bubble is fixed at tile (7,1), offset by the grid's world position, and not
            // placed at the player.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign023"), null, ImageAlign.left, new Vector2(0.5f + 7 + GameManager.gridManager.CurrentGrid.transform.position.x, 0.5f + 1 + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);

            // Queues 40 wall destruction animations at random tiles, each with a wall-break sound.
            // Integer Random.Range excludes its upper bound, so 12 + 1 yields coordinates 1 to 12.
            for (int i = 0; i < 40; i++)
            {
                int chipX = Random.Range(1, 12 + 1);
                int chipY = Random.Range(1, 12 + 1);
                EventManager.AddEvent(new AnimWallDestructionEvent(new GridPos(chipX, chipY), 0.001f));
                EventManager.AddEvent(new AudioWallBreakEvent(0.5f, true));
            }
        }
    }

    public virtual void ProcessGameEvent(DungeonStairsEvent _event)
    {
        // Only taking the stairs with exactly five gold adds a wall at (2,3) and opens (3,4).
        // Setting goldCount to 21 then blocks a repeat and passes the 20 gold check for the
        // conversion trail.
        if (goldCount == 5)
        {
            EventManager.AddEvent(new WallAddEvent(GameManager.gridManager.CurrentGrid, new GridPos(2, 3)));
            EventManager.AddEvent(new WallRemoveEvent(GameManager.gridManager.CurrentGrid, new GridPos(3, 4)));
            goldCount = 21;

        }

    }
    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        // Reveals on goo tiles are counted. The first shows the goo hint, using the touch variant
        // in touch mode, and the third shows a follow-up. Other counts show nothing.
        if (_event.grid.GetEnemy(_event.xGridPos, _event.yGridPos) != null && _event.grid.GetEnemy(_event.xGridPos, _event.yGridPos).GetType() == typeof(TutorialGoo))
        {
            gooHit += 1;

            if (gooHit == 1 )
            {

                string gooTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign020");

                if (Controls.TouchMode)
                {
                    gooTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign020_mobile");
                }

                tempPanel = SpeechBubblePanel.CreateNew(gooTalk, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right);
                tempPanel.MaxTextWidth = 8;
            }
            else if (gooHit == 3)
            {
                
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign020_1"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            }
        }

        // 2+0-1 and 4+1 evaluate to tile (1,5); revealing an enemy there makes FireballGlyph glow
        // and refreshes the tab panels.
        if ( _event.xGridPos == 2+0-1 && _event.yGridPos == 4+1 && GameManager.gridManager.CurrentGrid.IsEnemy(2 + 0-1, 4+1))
        {
            
            GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));

            EventManager.AddEvent(new UIRefreshTabPanelsEvent());
        }

        //Golem-draggable glyph.
        if (_event.xGridPos == 2+2-1 && _event.yGridPos == 4+1 && GameManager.gridManager.CurrentGrid.IsEnemy(2 + 2-1, 4+1) && _event.regenPlayer)
        {

            // Tile (3,5) with an enemy and regenPlayer set raises FireballGlyph's ConversionValue
            // to 100, replacing the -1 from InventoryAddItemEvent so the conversion trail check
            // can pass.
            GameManager.player.Inventory.GetItemByType(typeof(FireballGlyph)).ConversionValue = 100;
            GameManager.player.Inventory.AddGlowingItem(typeof(FireballGlyph));

            EventManager.AddEvent(new UIRefreshTabPanelsEvent());
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // Every level up shows this bubble at the player's tile, with no flag.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign021"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {

        // Three one-time hints are keyed to the tile the move reaches, all limited to the main
        // dungeon: (3,4) here, then (1,7) and (1,5) from the offset sums below.
        if (!moved && _event.xGridPos == 3 && _event.yGridPos == 4 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            string gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign024");

            if (Controls.TouchMode)
            {
                gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign024_mobile");
            }

            tempPanel = SpeechBubblePanel.CreateNew(gTalk, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left);
            tempPanel.MaxTextWidth = 7;

            moved = true;
        }

        if (!movedGlyph && _event.xGridPos == 2+0-1 && _event.yGridPos == 4+3 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {

            string gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign019_2");

            if (Controls.TouchMode)
            {
                gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign019_2_mobile");
            }

            tempPanel = SpeechBubblePanel.CreateNew(gTalk, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.right);
            tempPanel.MaxTextWidth = 8;

            movedGlyph = true;
        }

        if (!mentionDragMenu && _event.xGridPos == 2+0-1 && _event.yGridPos == 4+1 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {

            string gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign020_0");

            if (Controls.TouchMode)
            {
                gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign020_0_mobile");
            }

            tempPanel = SpeechBubblePanel.CreateNew(gTalk, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.left);
            tempPanel.MaxTextWidth = 7;

            mentionDragMenu = true;
        }
    }
    public virtual void ProcessGameEvent(SelectEnemyAtPosEvent _event)
    {
        Debug.Log(_event.pos.x + ":" + _event.pos.y);

        // Touch mode only: selecting the enemy at (2,3) once shows a bubble at the fixed point
        // (20,4), not offset by the grid, and sets the item drawer to bounce.
        if (!gooSelected && Controls.TouchMode && _event.pos.x == 2 + 0 && _event.pos.y == 4 -1)
        {
            gooSelected = true;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign022_0_mobile"), null, ImageAlign.left, new Vector2(20, 4), SpeechBubbleAlign.none);
            EventManager.AddEvent(new SetItemDrawerTutorialStateEvent(ItemDrawerPanel.TutorialState.Bounce));
        }
    }
    #endregion
}
