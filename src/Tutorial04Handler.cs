/*
 * Shows scripted hint bubbles for a tutorial level as the player moves, as enemies spawn and as
 * they die. Move hints are keyed only to the column the player reaches, and each is latched by its
 * own flag so it shows once. Spawn and death bubbles have no flag and show on every event.
 * Reaching column 13 also reveals a 7 by 7 block of tiles starting at that column.
 */
using System;
using UnityEngine;

public class Tutorial04Handler : GameEventHandler {

    /// <summary>
    /// The move handler sets these flags to true once their hint shows, so each column hint fires
    /// only once.
    /// </summary>
    private bool spawn = false;
    private bool glyph = false;
    private bool sword = false;
    private bool shield = false;
    private bool mana1 = false;
    private bool mana2 = false;
    private bool potion = false;
    private bool goat = false;

    public Tutorial04Handler() : base(GameEventPriority.Tutorial_level)
    {
        // Registers the event types that match the three overloads below.
        this.typeList.Add(typeof(EnemySpawnEvent));
        this.typeList.Add(typeof(EnemyDeathEvent));
        this.typeList.Add(typeof(MoveEvent));
    }

    #region GameEvent Processing Implementation
    public virtual void ProcessGameEvent(EnemySpawnEvent _event) {
        
        // Runs on every enemy spawn with no flag, placing the bubble at the player's tile centre.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign026"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);

    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Each death shows the bubble at the dead enemy's tile centre: grid position plus 0.5 plus
        // the grid offset.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign034"), null, ImageAlign.left, new Vector2(_event.enemy.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.enemy.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);

    }
    public virtual void ProcessGameEvent(MoveEvent _event) {

        // Only the x coordinate is tested, so the hint fires on reaching column 3 in any row, in
        // the main dungeon only.
        if (!glyph && _event.xGridPos == 3 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            string gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign027");

            if (Controls.TouchMode)
            {
                gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign027_mobile");
            }
            SpeechBubblePanel.CreateNew(gTalk, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            glyph = true;
        }

        if (!sword && _event.xGridPos == 5 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign028"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            sword = true;
        }

        if (!shield && _event.xGridPos == 6 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign029"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            shield = true;
        }

        // The column 9 hint has a touch-mode text variant, like the column 3 hint.
        if (!mana2 && _event.xGridPos == 9 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            string gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign031");

            if (Controls.TouchMode)
            {
                gTalk = TextManager.getTextManager().GetText("DungeonTutorial_Sign031_mobile");
            }

            SpeechBubblePanel.CreateNew(gTalk, null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            mana2 = true;
        }

        if (!potion && _event.xGridPos == 10 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign032"), null, ImageAlign.left, new Vector2(GameManager.player.GridPosX + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, GameManager.player.GridPosY + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            potion = true;
        }

        if (!goat && _event.xGridPos == 13 && GameManager.gridManager.CurrentGrid.IsMainDungeon)
        {
            // This bubble sits three tiles right of the player's new tile; for example, a move to
            // (13,2) anchors it at x 16.5, y 2.5, plus the grid offset.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonTutorial_Sign033"), null, ImageAlign.left, new Vector2(_event.xGridPos+3 + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.x, _event.yGridPos + 0.5f + GameManager.gridManager.CurrentGrid.transform.position.y), SpeechBubbleAlign.none);
            goat = true;

            // Covers columns 13 to 19 and rows 0 to 6, 49 tiles in all. Each tile is queued with a
            // random animation delay between 0 and 0.5 and its own RevealEvent.
            for (int x = 13; x < 13 + 7; x++)
            {
                for (int y = 0; y < 7; y++)
                {
                    EventManager.AddEvent(new AnimRevealGlyphEvent(new GridPos(x, y), UnityEngine.Random.Range(0f, 0.5f)));
                    EventManager.AddEvent(new RevealEvent(GameManager.gridManager.CurrentGrid, x, y));

                }
            }
        }
    }
    #endregion
}
