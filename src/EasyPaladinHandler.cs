/// <summary>
/// The paladin's trial: the undead fall to holy arms, and each one destroyed heals the player
/// by its level.
/// The trial is told to the player on the first step.
/// </summary>
public class EasyPaladinHandler : GameEventHandler
{
    protected bool introShown;

    public EasyPaladinHandler() : base(10)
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
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_EasyPaladin_Intro"), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.xGridPos, _event.yGridPos), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (!_event.enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            return;
        EventManager.AddEvent(new PlayerHealthEvent(_event.player, _event.enemy.Level));
    }
}
