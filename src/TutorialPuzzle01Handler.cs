/// <summary>
/// Hints for the first tutorial puzzle: how a puzzle works on the first spawn, then a word on the
/// potions, the spoon and the boss as the hero meets them.
/// </summary>
public class TutorialPuzzle01Handler : GameEventHandler
{
    /// <summary>
    /// Each flag makes its hint fire once for the life of this handler; nothing here resets it.
    /// </summary>
    private bool startShown;
    private bool potionShown;
    private bool spoonShown;

    /// <summary>
    /// Priority 5 goes to the base; the three registered types are the ones the overloads below
    /// handle.
    /// </summary>
    public TutorialPuzzle01Handler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(ItemPickupEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        startShown = false;
        potionShown = false;
        spoonShown = false;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // Only the first spawn seen shows the puzzle intro; later spawns do nothing.
        if (!startShown)
        {
            startShown = true;
            // Each bubble in this handler sits at the fixed position (20, 12), left-aligned,
            // rather than at a position converted from the grid.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message000"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 12),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(ItemPickupEvent _event)
    {
        // A pickup with no item is ignored, so the type tests below never see null.
        if (_event.item == null)
            return;

        // The test needs the exact type, so a subclass of HealthPotionItem does not count. Because
        // of the else-if, one pickup shows at most one hint; once the potion hint has been shown,
        // a later potion falls through to the spoon test and fails it.
        if (!potionShown && _event.item.GetType() == typeof(HealthPotionItem))
        {
            potionShown = true;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message001"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 12),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
        else if (!spoonShown && _event.item.GetType() == typeof(SpoonItem))
        {
            spoonShown = true;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message002"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 12),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // Unlike the other hints, this one has no flag, so every death of a TutorialPuzzleBoss01
        // shows it again; a null enemy is skipped.
        if (_event.enemy != null && _event.enemy.GetType() == typeof(TutorialPuzzleBoss01))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message003"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 12),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
    }
}
