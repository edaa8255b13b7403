/// <summary>
/// Base of the easy dungeons' trial handlers: the trial (the text at _introKey) is told to the
/// player in a speech bubble on the first step.
/// </summary>
public class TrialHandler : GameEventHandler
{
    protected bool introShown;
    protected string introKey;

    public TrialHandler(string _introKey) : base(10)
    {
        introKey = _introKey;
        introShown = false;
        typeList.Add(typeof(MoveEvent));
    }

    public virtual void ProcessGameEvent(MoveEvent _event)
    {
        if (introShown || GameManager.gridManager.CurrentGrid == null)
            return;
        introShown = true;
        SpeechBubblePanel.CreateNew(TextManager.getTextManager().GetText(introKey), null, ImageAlign.left,
            SpeechBubblePanel.ConvertGridPos(GameManager.gridManager.CurrentGrid, _event.xGridPos, _event.yGridPos), SpeechBubbleAlign.none, SpeechBubbleType.game_event);
    }
}
