/// <summary>
/// Answers a toggle-group click by calling ToggleOtherButtonsOff on the event's group with the
/// clicked button.
/// </summary>
public class ToggleGroupHandler : GameEventHandler
{
    public ToggleGroupHandler()
        : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(ToggleGroupClickEvent));
    }

    public virtual void ProcessGameEvent(ToggleGroupClickEvent _event){
        _event.group.ToggleOtherButtonsOff(_event.button);
    }
}
