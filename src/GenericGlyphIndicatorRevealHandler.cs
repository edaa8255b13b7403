/// <summary>
/// Kills a glyph indicator once the exact cell it sits on, in its own grid level, is revealed; a
/// reveal at the same coordinates on another level does nothing.
/// </summary>
public class GenericGlyphIndicatorRevealHandler : GameEventHandler {
    protected GenericGlyphIndicator indicator;

    public GenericGlyphIndicatorRevealHandler(GenericGlyphIndicator _indicator)
    {
        indicator = _indicator;
        typeList.Add(typeof(RevealEvent));
    }

    public virtual void ProcessGameEvent(RevealEvent _event)
    {
        if (_event.grid == indicator.ParentLevel && _event.xGridPos == indicator.GridPosX && _event.yGridPos == indicator.GridPosY)
        {
            indicator.Kill();
        }
    }
}
