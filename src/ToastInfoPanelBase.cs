using UnityEngine;

/// <summary>
/// One page of a toast: the toast shows its pages one at a time, PAGE_WIDTH wide, and calls
/// OnShown when a page comes up.
/// </summary>
public class ToastInfoPanelBase : InfoPanelBase
{
	public const float PAGE_WIDTH = 12f;

	protected ToastInfoPanelBase()
	{ }

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
		width = PAGE_WIDTH;
	}

	/// <summary>
	/// The page has just come up in its toast.
	/// </summary>
	public virtual void OnShown()
	{
	}

	/// <summary>
	/// A page that only does something when shown (and is never looked at) is passed over at once.
	/// </summary>
	public virtual bool SkipsItself
	{
		get { return false; }
	}
}
