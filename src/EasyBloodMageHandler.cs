/// <summary>
/// The blood mage's trial: blood feeds magic, so every kill gives back a point of mana.
/// The trial is told to the player on the first step.
/// </summary>
public class EasyBloodMageHandler : GameEventHandler
{
    protected bool introShown;

    public EasyBloodMageHandler() : base(10)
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
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_EasyBloodMage_Intro"), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.xGridPos, _event.yGridPos), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        if (_event.enemy.Effects.CheckEffect(typeof(NoExperienceEffect)))
            return;
        EventManager.AddEvent(new PlayerManaEvent(_event.player, 1));
    }
}
