/// <summary>
/// Steps a puzzle tutorial through hints keyed to one shared counter. The first spawn shows two
/// bubbles and raises messageCount to 1. Each enemy death raises it again, so the third, fourth and
/// fifth deaths that follow show the next three hints in turn.
/// </summary>
public class TutorialPuzzle03Handler : GameEventHandler
{
    /// <summary>
    /// Both handlers share this counter: the first spawn sets it to 1 and every death raises it by
    /// one, with no upper bound.
    /// </summary>
    int messageCount;

    public TutorialPuzzle03Handler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        messageCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        if(messageCount == 0)
        {
            messageCount++;
            SpeechBubblePanel _newPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message010"),
                                                                      null,
                                                                      ImageAlign.left,
                                                                      SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 1),
                                                                      SpeechBubbleAlign.left,
                                                                      SpeechBubbleType.game_event);
            // MaxTextWidth is set right after creation to narrow each bubble. The two bubbles
            // point at the neighbouring cells (1, 1) and (1, 0) from opposite sides.
            _newPanel.MaxTextWidth = 6.0f;

            _newPanel = SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message009"),
                                                    null,
                                                    ImageAlign.left,
                                                    SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 0),
                                                    SpeechBubbleAlign.right,
                                                    SpeechBubbleType.game_event);
            _newPanel.MaxTextWidth = 7.0f;
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        // The counter is raised before the checks. Starting from 1, the deaths give 2, 3, 4, 5 and
        // 6, so the third death shows Message011 and the fifth shows Message013. Later deaths
        // match no case.
        messageCount++;

        if(messageCount == 4)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message011"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 1, 5),
                                        SpeechBubbleAlign.up,
                                        SpeechBubbleType.game_event);
        }

        if(messageCount == 5)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message012"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 11),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }

        if(messageCount == 6)
        {
            // Unlike the others, this final hint has no alignment or bubble type and sits at (0,
            // 0).
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message013"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(0, 0),
                                        SpeechBubbleAlign.none,
                                        SpeechBubbleType.none);
        }
    }
}
