/// <summary>
/// Shows tutorial hints for a puzzle level: one hint on the first enemy spawn, and a hint each time
/// a Vampire or a MeatMan dies.
/// </summary>
public class TutorialPuzzle02Handler : GameEventHandler
{
    int messageCount;

    public TutorialPuzzle02Handler() : base(5)
    {
        typeList.Add(typeof(EnemySpawnEvent));
        typeList.Add(typeof(EnemyDeathEvent));

        messageCount = 0;
    }

    public virtual void ProcessGameEvent(EnemySpawnEvent _event)
    {
        // messageCount only guards this first hint; later spawns show nothing.
        if(messageCount == 0)
        {
            messageCount++;
            // This bubble is anchored at the fixed vector (20, 12) rather than at a converted grid
            // cell.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message006"),
                                        null,
                                        ImageAlign.left,
                                        new UnityEngine.Vector2(20, 12),
                                        SpeechBubbleAlign.left,
                                        SpeechBubbleType.game_event);
        }
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if(_event.enemy.GetType() == typeof(Vampire))
        {
            // The bubble is placed at the dead Vampire's own cell, converted with the current
            // grid.
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message007"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.enemy.GridPosX, _event.enemy.GridPosY),
                                        SpeechBubbleAlign.right,
                                        SpeechBubbleType.game_event);
        }

        // This is not an else branch, but the two exact-type checks cannot both match one enemy.
        // The MeatMan hint points at the fixed cell (2, 4) instead of at the enemy.
        if(_event.enemy.GetType() == typeof(MeatMan))
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("PuzzleTutorial_Message008"),
                                        null,
                                        ImageAlign.left,
                                        SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, 2, 4),
                                        SpeechBubbleAlign.up,
                                        SpeechBubbleType.game_event);
        }
    }
}
