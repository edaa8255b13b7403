using UnityEngine;

/// <summary>
/// Base of every panel. A subclass builds its children once in PopulatePanel and updates them in
/// RefreshPanel; the panel stack reads RemoveOn, the tab sprite and OnSelected. The background,
/// when set, is the panel's back layer and gives the panel its size.
/// </summary>
public class InfoPanelBase : AbstractPanel
{
	/// <summary>
	/// Lets panels write InfoPanelBase.RemoveOnEnum.X (and plain RemoveOnEnum.X) for the values
	/// of the top-level RemoveOnEnum, which everything outside the panels uses.
	/// </summary>
	public static class RemoveOnEnum
	{
		public const global::RemoveOnEnum Never = global::RemoveOnEnum.Never;
		public const global::RemoveOnEnum MoveEvent = global::RemoveOnEnum.MoveEvent;
		public const global::RemoveOnEnum MouseGridEvent = global::RemoveOnEnum.MouseGridEvent;
	}

	protected TextManager textManager;

	protected global::RemoveOnEnum removeOn = global::RemoveOnEnum.MoveEvent;

	protected DDGameObject backGround;

	// Tab look in the panel stack: spriteNumber picks the tab colour, tabImageNum (a sprite number,
	// -1 for none) and tabImageHue the icon on it.
	protected int spriteNumber;
	protected int tabImageNum = -1;
	protected float tabImageHue;

	protected Color textDefaultColor = TextManager.DefaultTextColour;

	/// <summary>
	/// Set while the panel is registered as a popup, so closing it can unregister it.
	/// </summary>
	public bool registeredPopup;

	private bool isBehind;
	private bool invisibleWhenBlocked;

	public global::RemoveOnEnum RemoveOn { get { return removeOn; } set { removeOn = value; } }

	public int TabSpriteNumber { get { return spriteNumber; } }

	public Color TextDefaultColor { get { return textDefaultColor; } set { textDefaultColor = value; } }

	/// <summary>
	/// True while another popup covers this one.
	/// </summary>
	public bool IsBehind { get { return isBehind; } set { isBehind = value; } }

	/// <summary>
	/// Hide the panel, rather than dim it, while a popup covers it.
	/// </summary>
	public bool InvisibleWhenBlocked { get { return invisibleWhenBlocked; } set { invisibleWhenBlocked = value; } }

	public DDGameObject BackGround { get { return backGround; } }

	protected InfoPanelBase()
	{ }

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		textManager = TextManager.getTextManager();
	}

	/// <summary>
	/// Builds the panel's children; called once by the panel's factory.
	/// </summary>
	protected virtual void PopulatePanel()
	{
	}

	/// <summary>
	/// Brings the shown values up to date.
	/// </summary>
	public virtual void RefreshPanel()
	{
	}

	/// <summary>
	/// The player's interact key while the panel is current; panels with a main button press it.
	/// </summary>
	public virtual void PlayerInteract()
	{
	}

	/// <summary>
	/// Called by the panel stack in the frame the panel is selected or deselected.
	/// </summary>
	public virtual void OnSelected()
	{
	}

	/// <summary>
	/// The icon for the panel's tab, or null when the panel has none.
	/// </summary>
	public virtual SpriteBase GetTabSprite()
	{
		if (tabImageNum < 0)
		{
			return null;
		}
		return SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(tabImageNum, 1f, 1f, tabImageHue);
	}

	/// <summary>
	/// Replaces the background; the panel takes the background's size.
	/// </summary>
	public void SetBackground(SpriteBase _background)
	{
		ClearBackground();
		backGround = _background;
		if (backGround != null)
		{
			AddChild(backGround);
			backGround.transform.localPosition = new Vector3(0f, 0f, 0f);
			width = backGround.Width;
			height = backGround.Height;
		}
	}

	/// <summary>
	/// A bordered background cut from a texture: _border pixels of each edge keep their size.
	/// </summary>
	public void SetBackground(int _border, string _texture, Vector4 _uvOffsets, float _width, float _height)
	{
		SpriteBase background = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(_texture, _uvOffsets, _width, _height, _border, _border, false);
		SetBackground(background);
		width = _width;
		height = _height;
	}

	public void ClearBackground()
	{
		if (backGround != null)
		{
			backGround.Destroy();
			backGround = null;
		}
	}
}
