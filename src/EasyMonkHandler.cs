/// <summary>
/// The monk's trial: discipline hardens the body, so every level gained gives two more maximum
/// health.
/// The trial is told to the player on the first step.
/// </summary>
public class EasyMonkHandler : GameEventHandler
{
    protected bool introShown;

    public EasyMonkHandler() : base(10)
    {
        introShown = false;
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(LevelUpEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (introShown || GameManager.gridManager.CurrentGrid == null)
            return;
        introShown = true;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_EasyMonk_Intro"), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.xGridPos, _event.yGridPos), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(LevelUpEvent _event)
    {
        _event.player.HealthMax += 2;
    }
}
