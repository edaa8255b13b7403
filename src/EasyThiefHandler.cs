/// <summary>
/// The thief's trial: every treasure cracked open also yields its level in gold.
/// The trial is told to the player on the first step.
/// </summary>
public class EasyThiefHandler : GameEventHandler
{
    protected bool introShown;

    public EasyThiefHandler() : base(10)
    {
        introShown = false;
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(EnemyDeathEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (introShown || GameManager.gridManager.CurrentGrid == null)
            return;
        introShown = true;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_EasyThief_Intro"), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.xGridPos, _event.yGridPos), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.GetType() != typeof(ThiefTreasure))
            return;
        EventManager.AddEvent(new EarnGoldEvent(_event.player, _event.enemy.Level));
        EventManager.AddEvent(new AudioGoldPickupEvent(0.01f));
    }
}
