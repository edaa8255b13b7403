/// <summary>
/// Drives sliders from three events: a drag or slide-scroll press grabs the slider, a release lets
/// it go, and a change event moves it by its amount.
/// </summary>
public class SlideSelectorHandler : GameEventHandler
{
    public SlideSelectorHandler()
        : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SlideScrollEvent));
        typeList.Add(typeof(SlideChangeEvent));
        typeList.Add(typeof(DragSliderEvent));
    }

    public virtual void ProcessGameEvent(DragSliderEvent _event) {
        if (_event.dragging) {
            _event.slider.ClickSlider();
        } else {
            _event.slider.ReleaseSlider();
        }
    }

    /// <summary>
    /// Press and release work as for a drag, but reach the slider through the event's parent field.
    /// </summary>
    public virtual void ProcessGameEvent(SlideScrollEvent _event) {
        if (_event.clickDown) {
            _event.parent.ClickSlider();
        } else {
            _event.parent.ReleaseSlider();
        }
    }

    public virtual void ProcessGameEvent(SlideChangeEvent _event) {
        _event.parent.MoveSlider(_event.change);
    }
}
