/// <summary>
/// Drives the hints for a glyph tutorial level. The first spawn shows an opening hint and moves
/// messageCount to 1, which unlocks one hint on the first SwapGlyph cast. Picking up a SwapGlyph or
/// KnockBackGlyph, converting a SwapGlyph, and every level-up each show their own hint. Every spawn
/// also removes a FireballGlyph from the player's inventory.
/// </summary>
public class TutorialPuzzle04Handler : GameEventHandler
{
    /// <summary>
    /// The counter is 0 before the first spawn, 1 after it, and 2 once the swap-cast hint has
    /// shown.
    /// </summary>
    int messageCount;
    int knockCount;

    public TutorialPuzzle04Handler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(PlayerConvertItemEvent));
        typeList.Add(typeof(SwapGlyphCastEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(InventoryAddItemEvent));

        messageCount = 0;
        knockCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if(messageCount == 0)
        {
            messageCount++;
            // This bubble points up from cell (6, 1); the SwapGlyph pickup hint uses the cell
            // below it, (6, 2).
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message014"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 6, 1),
                                        SpeechBubbleAlign.up,
                                        SpeechBubbleType.game_event);
        }

        // This runs on every spawn, not just the first, so a FireballGlyph is taken from the
        // inventory each time an enemy appears.
        GameManager.player.Inventory.RemoveItem(GameManager.player.Inventory.GetItemByType(typeof(FireballGlyph)));
    }

    public virtual void ProcessGameEvent(InventoryAddItemEvent _event)
    {
        // These item hints have no counter, so each pickup of the matching glyph shows the bubble
        // again.
        if(_event.item.GetType() == typeof(SwapGlyph))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message015"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 6, 2),
                                        SpeechBubbleAlign.up,
                                        SpeechBubbleType.game_event);
        }

        if(_event.item.GetType() == typeof(KnockBackGlyph))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message019"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 3, 2),
                                        SpeechBubbleAlign.down,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(SwapGlyphCastEvent _event)
    {
        // This fires only after the first spawn, and only once, because the counter then moves on
        // to 2.
        if(messageCount == 1)
        {
            messageCount++;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message017"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 2),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(PlayerConvertItemEvent _event)
    {
        // The check uses the converted item's exact type, so only a SwapGlyph conversion shows
        // Message018.
        if(_event.item.GetType() == typeof(SwapGlyph))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message018"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 15),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        // This hint is shown on every level-up, at (0, 0) with no bubble type.
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message020"),
                                    null,
                                    ImageAlign.left,
                                    new UnityEngine.Vector2(0, 0),
                                    SpeechBubbleAlign.left,
                                    SpeechBubbleType.none);
    }
}
