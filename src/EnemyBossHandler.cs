using UnityEngine;

/// <summary>
/// A boss speaks the first time its tile is revealed (and again whenever hasSpoken is cleared),
/// and enters the codex.
/// </summary>
public class EnemyBossHandler : GameEventHandler
{
    public EnemyBossHandler() : base(10)
    {
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(EnemyCheckTalkEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        CheckTalk(_event.grid, _event.xGridPos, _event.yGridPos);
    }

    /// <summary>
    /// A talk check reaches a boss already in sight (the start of a level, a level change).
    /// </summary>
    public virtual void ProcessGameEvent(EnemyCheckTalkEvent _event)
    {
        if (_event.grid != null && _event.grid.IsRevealed(_event.xGridPos, _event.yGridPos))
        {
            CheckTalk(_event.grid, _event.xGridPos, _event.yGridPos);
        }
    }

    protected virtual void CheckTalk(GridLevel _grid, int _x, int _y)
    {
        if (_grid == null || !_grid.InBounds(_x, _y) || !_grid.IsEnemy(_x, _y))
            return;

        EnemyBoss boss = _grid.GetEnemy(_x, _y) as EnemyBoss;
        if (boss == null || boss.hasSpoken || !boss.IsAlive)
            return;
        boss.hasSpoken = true;

        if (boss.ShowCodex)
        {
            EventManager.AddEvent(new CodexAddBossEntryEvent(boss.GetType().ToString()));
        }

        if (!string.IsNullOrEmpty(boss.Speech) && _grid == GameManager.gridManager.CurrentGrid)
        {
            Vector2 position = new Vector2(_x + 0.5f + _grid.transform.position.x, _y + 0.5f + _grid.transform.position.y);
            SpeechBubblePanel.CreateNew(boss.Speech, null, ImageAlign.left, position, SpeechBubbleAlign.none, SpeechBubbleType.speech);
        }
    }
}
