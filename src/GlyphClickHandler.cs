/// <summary>
/// Base of the glyph targeting modes: it replaces the click handler while the glyph is armed. A
/// click off the grid cancels; RemoveHandler puts the old click handler back.
/// </summary>
public class GlyphClickHandler : ClickHandler
{
    public GlyphClickHandler()
    {
        typeList.Add(typeof(RemoveClickHandlerEvent));
    }

    public virtual void ProcessGameEvent(OffGridClickEvent _event)
    {
        RemoveHandler();
    }

    public virtual void ProcessGameEvent(RemoveClickHandlerEvent _event)
    {
        RemoveHandler();
    }

    public virtual void RemoveHandler()
    {
        EventManager.RemoveHandler(this);
        if (oldClickHandler != null)
        {
            EventManager.AddHandler(oldClickHandler);
        }
        EventManager.AddEvent(new AnimClearMouseEvent());
        GameManager.interfaceManager.ItemDragIsHappening = false;
    }
}
