/// <summary>
/// The priest's trial: prayer strengthens medicine, so each health potion heals the player's
/// level more.
/// The trial is told to the player on the first step.
/// </summary>
public class EasyPriestHandler : GameEventHandler
{
    protected bool introShown;

    public EasyPriestHandler() : base(10)
    {
        introShown = false;
        typeList.Add(typeof(MoveEvent));
        typeList.Add(typeof(QuaffHealthPotionEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (introShown || GameManager.gridManager.CurrentGrid == null)
            return;
        introShown = true;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText("DungeonSign_EasyPriest_Intro"), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.xGridPos, _event.yGridPos), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        EventManager.AddEvent(new PlayerHealthEvent(_event.player, _event.player.Level));
    }
}
