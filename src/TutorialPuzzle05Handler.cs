using System.Collections.Generic;

/// <summary>
/// Guides a tutorial puzzle through a fixed sequence of hints. messageCount walks from 0 to 3: the
/// first spawn shows a hint pointing at cell (3, 4), moving onto that cell shows the next hint, and
/// attacking a Gorgon shows the third. Each step fires only after the one before it. A separate
/// petrifyCount shows one hint on the first petrify cast at a GooBlob, and the boss's death and
/// reaching levels 1 and 2 show their own hints.
/// </summary>
public class TutorialPuzzle05Handler : GameEventHandler
{
    /// <summary>
    /// This is the stage counter for the spawn, move and attack hints. Each handler checks for its
    /// own value and then advances it, so no stage can be skipped.
    /// </summary>
    int messageCount;
    /// <summary>
    /// This counter only ever goes from 0 to 1, so the GooBlob hint shows at most once.
    /// </summary>
    int petrifyCount;

    public TutorialPuzzle05Handler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(PetrifyGlyphCastEvent));
        typeList.Add(typeof(AttackEvent));
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(LevelUpEvent));

        messageCount = 0;
        petrifyCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if(messageCount == 0)
        {
            messageCount++;
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message021"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 3, 4),
                                        SpeechBubbleAlign.up,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // The type must match exactly, so only TutorialPuzzleBoss05 itself, and no subclass, shows
        // this hint.
        if(_event.enemy.GetType() == typeof(TutorialPuzzleBoss05))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message028"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 4, 0),
                                        SpeechBubbleAlign.up,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(PetrifyGlyphCastEvent _event)
    {
        if(petrifyCount == 0)
        {
            // The null check comes first because calling GetType on a missing target would throw.
            // A cast at any other target leaves the counter at 0, so a later GooBlob cast can
            // still trigger the hint.
            if(_event.target != null && _event.target.GetType() == typeof(GooBlob))
            {
                petrifyCount++;
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message023"),
                                            null,
                                            ImageAlign.left,
                                            new UnityEngine.Vector2(20, 14),
                                            SpeechBubbleAlign.left,
                                            SpeechBubbleType.game_event);
            }
        }
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if(_event.player.Level == 1)
        {
            // At level 1, two texts are passed as a list to a single bubble.
            SpeechBubblePanel.CreateNew(new List<string>{TextManager.getTextManager().GetText("PuzzleTutorial_Message025"), TextManager.getTextManager().GetText("PuzzleTutorial_Message026")},
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 4, 0),
                                        SpeechBubbleAlign.up,
                                        SpeechBubbleType.game_event);
        }

        if(_event.player.Level == 2)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message027"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 2),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        // Only a move onto cell (3, 4), the cell the first hint points at, advances the sequence.
        // A move there before the spawn hint does nothing, because the counter is still 0.
        if(_event.xGridPos == 3 && _event.yGridPos == 4)
        {
            if(messageCount == 1)
            {
                messageCount++;
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message022"),
                                            null,
                                            ImageAlign.left,
                                            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 3),
                                            SpeechBubbleAlign.down,
                                            SpeechBubbleType.game_event);
            }
        }
    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        if(messageCount == 2)
        {
            // Attacks on other enemies at stage 2 leave the counter unchanged, so the hint waits
            // for an attack on a Gorgon.
            if(_event.enemy.GetType() == typeof(Gorgon))
            {
                messageCount++;
                SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message024"),
                                            null,
                                            ImageAlign.left,
                                            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.enemy.GridPosX, _event.enemy.GridPosY),
                                            SpeechBubbleAlign.down,
                                            SpeechBubbleType.game_event);
            }
        }
    }
}
