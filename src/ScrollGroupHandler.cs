/*
 * Sends each scroll event to the scroll group it names, which moves by the event's amount, and
 * copies a scrollbar press or release onto the ClickedDown flag of the scrollbar's parent.
 */
using UnityEngine;

public class ScrollGroupHandler : GameEventHandler
{
    public ScrollGroupHandler()
        : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(UIScrollEvent));
        typeList.Add(typeof(ScrollbarMouseEvent));
    }

    public virtual void ProcessGameEvent(ScrollbarMouseEvent _event){
        _event.parent.ClickedDown = _event.clickDown;
    }
    
    public virtual void ProcessGameEvent(UIScrollEvent _event){
        _event.group.Scroll(_event.amount);
    }
}
