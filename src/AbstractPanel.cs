/// <summary>
/// Root of the panel classes (InfoPanelBase and everything under it), for code that holds "some
/// panel" without caring which.
/// </summary>
public abstract class AbstractPanel : DDGameObject
{
	protected AbstractPanel()
	{ }
}
