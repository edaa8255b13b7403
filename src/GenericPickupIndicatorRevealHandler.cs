/// <summary>
/// Kills a pickup indicator when its own cell on its own grid level is fully revealed.
/// PartiallyRevealEvent is received but its handler is empty, so a partial reveal leaves the
/// indicator in place.
/// </summary>
public class GenericPickupIndicatorRevealHandler : GameEventHandler {
    protected GenericPickupIndicator indicator;

    public GenericPickupIndicatorRevealHandler(GenericPickupIndicator _indicator)
    {
        indicator = _indicator;
        typeList.Add(typeof(RevealEvent));
        typeList.Add(typeof(PartiallyRevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid == indicator.ParentLevel && _event.xGridPos == indicator.GridPosX && _event.yGridPos == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }

    public virtual void ProcessGameEvent(PartiallyRevealEvent _event)
    {
    }
}
