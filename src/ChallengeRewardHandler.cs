/// <summary>
/// Class challenges reward a win with a way out: when the last boss falls, an exit opens where it
/// fell and the challenge is declared won.
/// </summary>
public class ChallengeRewardHandler : GameEventHandler
{
    /// <summary>
    /// Remembers where the most recent boss died, then on the first dungeon victory queues an exit
    /// spawn at that spot and shows the challenge-complete bubble at the player's position. Each
    /// boss death overwrites the stored level and position, so the exit follows the last boss to
    /// fall.
    /// </summary>
    protected GridLevel bossLevel;
    protected GridPos bossPos;
    protected bool rewarded;

    public ChallengeRewardHandler() : base(110)
    {
        rewarded = false;
        // (-1, -1) marks that no boss has died yet, and the victory handler then skips the exit.
        bossPos = new GridPos(-1, -1);
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(DungeonVictoryEvent));
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy is EnemyBoss && _event.enemy.ParentLevel != null)
        {
            bossLevel = _event.enemy.ParentLevel;
            bossPos = new GridPos(_event.enemy.GridPosX, _event.enemy.GridPosY);
        }
    }

    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        // Later victory events do nothing, so only one exit and one bubble appear.
        if (rewarded)
            return;
        rewarded = true;
        if (bossLevel != null && bossPos.x >= 0)
        {
            EventManager.AddEventAtEndOfQueue(new DungeonBossExitSpawnEvent(bossLevel, bossPos));
        }
        if (GameManager.gridManager.CurrentGrid != null)
        {
            SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_ChallengeComplete"), null, ImageAlign.left,
                SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
        }
    }
}
