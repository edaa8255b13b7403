/// <summary>
/// The live-fire tutorial: the advisor's introduction on the first step, then a word of advice
/// the first time the player fights, levels up, and wins. The level has no exit of its own: the
/// win opens one where the boss fell.
/// </summary>
public class TutorialLiveFireHandler : GameEventHandler
{
    protected bool introShown;
    protected bool attackShown;
    protected bool levelShown;
    protected GridLevel bossLevel;
    protected GridPos bossPos;

    public TutorialLiveFireHandler() : base(GameEventPriority.Tutorial_level)
    {
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(AttackEvent));
        typeList.Add(typeof(LevelUpEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(DungeonVictoryEvent));
    }

    protected void Say(string _key)
    {
        if (GameManager.gridManager.CurrentGrid == null)
            return;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText(_key), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, GameManager.player.GridPosX, GameManager.player.GridPosY), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (introShown)
            return;
        introShown = true;
        Say("Advisor_Intro_LiveFire");
    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        if (attackShown)
            return;
        attackShown = true;
        Say("DungeonTutorial_LiveFire_Attack");
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        if (levelShown)
            return;
        levelShown = true;
        Say("DungeonTutorial_LiveFire_LevelUp");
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
        if (bossLevel != null)
            EventManager.AddEventAtEndOfQueue(new DungeonBossExitSpawnEvent(bossLevel, bossPos));
        Say("DungeonTutorial_LiveFire_Victory");
    }
}
