/// <summary>
/// Mouse input a button turns into events; the values index ButtonBase.eventTypes.
/// </summary>
public enum InputEventType
{
	MouseClick,
	MouseRelease,
	MouseOver,
	MouseOut,
	MouseDoubleClick,
	MouseDragRelease,
	MouseDragAborted
}
