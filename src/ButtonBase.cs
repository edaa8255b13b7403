using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Clickable object with one sprite per state (normal, mouse over, clicked, disabled), of which
/// only currentSprite shows. A ButtonAttach on the collider passes the mouse in; each input kind
/// has its own list of event types, built with their stored arguments and queued when it fires.
/// </summary>
public class ButtonBase : DDGameObject
{
	// State sprites; over, clicked and disabled may be null, and then the look does not change.
	public SpriteBase normalSprite;
	public SpriteBase mouseOverSprite;
	public SpriteBase clickedSprite;
	public SpriteBase disabledSprite;
	public SpriteBase currentSprite;

	// Texture paths the sprites were made from, for buttons that rebuild them (TextButton).
	protected string normalTexture;
	protected string mouseOverTexture;
	protected string clickedTexture;
	protected string disabledTexture;

	/// <summary>
	/// Indexed by (int)InputEventType; eventTypes[e][i] is built with eventArgs[e][i].
	/// </summary>
	protected List<Type>[] eventTypes;
	protected List<object[]>[] eventArgs;

	protected bool buttonEnabled = true;
	protected bool playSounds = true;
	protected bool spriteSwitchesEnabled = true;
	protected AnimParticlesMesh glow;
	protected Color color = Color.white;

	public ButtonAttach buttonAttachment;

	// Tooltips
	protected bool enableTooltip = true;
	protected bool showTooltipsWhenDisabled;
	protected string tooltip = string.Empty;
	protected WindowTooltip windowTooltip;
	protected bool useDefaultWindowTooltip;
	protected ToolTipHDock toolTipHDock = ToolTipHDock.Center;
	protected ToolTipVDock toolTipVDock = ToolTipVDock.Top;

	public virtual bool ButtonEnabled
	{
		get { return buttonEnabled; }
		set
		{
			buttonEnabled = value;
			if (buttonEnabled)
			{
				LookEnabled();
			}
			else
			{
				LookDisabled();
			}
		}
	}

	/// <summary>
	/// With sounds on, a click also queues the click sound.
	/// </summary>
	public bool PlaySounds { get { return playSounds; } set { playSounds = value; } }

	/// <summary>
	/// Off keeps the current sprite whatever the mouse does.
	/// </summary>
	public bool SpriteSwitchesEnabled { get { return spriteSwitchesEnabled; } set { spriteSwitchesEnabled = value; } }

	public string ToolTip
	{
		get { return tooltip; }
		set { tooltip = (value == null) ? string.Empty : value; }
	}

	public WindowTooltip WindowTooltip { get { return windowTooltip; } set { windowTooltip = value; } }

	/// <summary>
	/// When set, the tooltip shows in a window next to a copy of the button's sprite.
	/// </summary>
	public bool UseDefaultWindowTooltip { get { return useDefaultWindowTooltip; } set { useDefaultWindowTooltip = value; } }

	public bool EnableTooltip { get { return enableTooltip; } set { enableTooltip = value; } }

	public bool ShowTooltipsWhenDisabled { get { return showTooltipsWhenDisabled; } set { showTooltipsWhenDisabled = value; } }

	public ToolTipHDock ToolTipHorizontalDock { get { return toolTipHDock; } set { toolTipHDock = value; } }

	public ToolTipVDock ToolTipVerticalDock { get { return toolTipVDock; } set { toolTipVDock = value; } }

	/// <summary>
	/// Tints the normal, mouse-over and clicked sprites; the disabled one keeps its grey.
	/// </summary>
	public Color Color
	{
		get { return color; }
		set
		{
			color = value;
			if (normalSprite != null)
			{
				normalSprite.SetColor(color, normalSprite.HueShift);
			}
			if (mouseOverSprite != null && mouseOverSprite != normalSprite)
			{
				mouseOverSprite.SetColor(color, mouseOverSprite.HueShift);
			}
			if (clickedSprite != null && clickedSprite != normalSprite && clickedSprite != mouseOverSprite)
			{
				clickedSprite.SetColor(color, clickedSprite.HueShift);
			}
		}
	}

	/// <summary>
	/// Showing the button shows only its current sprite.
	/// </summary>
	public override bool Visible
	{
		get { return base.Visible; }
		set
		{
			base.Visible = value;
			HideOtherStateSprites();
		}
	}

	protected ButtonBase()
	{ }

	/// <summary>
	/// The factories put the collider and the ButtonAttach on the normal sprite; the button's
	/// collider is found there when its own object has none.
	/// </summary>
	public new Collider collider
	{
		get
		{
			Collider own = base.collider;
			if (own != null || normalSprite == null)
			{
				return own;
			}
			return normalSprite.collider;
		}
	}

	/// <summary>
	/// A component of the button, or else of its normal sprite, which carries the collider and
	/// the ButtonAttach.
	/// </summary>
	public new T GetComponent<T>() where T : Component
	{
		T own = base.GetComponent<T>();
		if ((Component)own != null || normalSprite == null)
		{
			return own;
		}
		return normalSprite.GetComponent<T>();
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

		int count = Enum.GetValues(typeof(InputEventType)).Length;
		eventTypes = new List<Type>[count];
		eventArgs = new List<object[]>[count];
		for (int i = 0; i < count; i++)
		{
			eventTypes[i] = new List<Type>();
			eventArgs[i] = new List<object[]>();
		}
	}

	/// <summary>
	/// Factories add every state sprite as a visible child; by the first frame only the current
	/// one shows.
	/// </summary>
	public override void Start()
	{
		base.Start();
		HideOtherStateSprites();
	}

	#region Create functions

	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normalSprite)
	{
		return CreateNew(_width, _height, _normalSprite, null, null);
	}

	/// <summary>
	/// The disabled look is a grey copy of the normal sprite.
	/// </summary>
	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite)
	{
		SpriteBase disabled = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
		disabled.SetColor(Color.gray);
		return CreateNew(_width, _height, _normalSprite, _mouseOverSprite, _clickedSprite, disabled);
	}

	/// <summary>
	/// Only the normal sprite is required. The collider and the ButtonAttach go on it, as
	/// ToggleButton does.
	/// </summary>
	public static ButtonBase CreateNew(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite, SpriteBase _disabledSprite)
	{
		GameObject newButtonObject = new GameObject("BaseButton");
		ButtonBase newButton = (ButtonBase)newButtonObject.AddComponent(typeof(ButtonBase));
		newButton.SetSprites(_width, _height, _normalSprite, _mouseOverSprite, _clickedSprite, _disabledSprite);
		return newButton;
	}

	/// <summary>
	/// A button whose clickable shape is _collisionMesh: the ButtonAttach and a MeshCollider go on
	/// the button itself, as ToggleButton's mesh buttons do.
	/// </summary>
	public static ButtonBase CreateNew(float _width, float _height, Mesh _collisionMesh, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite)
	{
		GameObject newButtonObject = new GameObject("BaseButton");
		ButtonBase newButton = (ButtonBase)newButtonObject.AddComponent(typeof(ButtonBase));
		SpriteBase disabled = SpriteLoader.GetSpriteLoader().CloneSprite(_normalSprite, _normalSprite.Width, _normalSprite.Height);
		disabled.SetColor(Color.gray);
		newButton.SetSprites(_width, _height, _normalSprite, _mouseOverSprite, _clickedSprite, disabled, false);

		newButton.buttonAttachment = (ButtonAttach)newButtonObject.AddComponent(typeof(ButtonAttach));
		MeshCollider meshCollider = (MeshCollider)newButtonObject.AddComponent(typeof(MeshCollider));
		meshCollider.sharedMesh = _collisionMesh;
		newButton.buttonAttachment.Button = newButton;
		return newButton;
	}

	/// <summary>
	/// Sprites cut from texture paths, all with the same UV rectangle.
	/// </summary>
	public static ButtonBase CreateNew(float _width, float _height, string _normalTexture, string _mouseOverTexture, string _clickedTexture, Vector4 _uvOffsets)
	{
		SpriteLoader loader = SpriteLoader.GetSpriteLoader();
		ButtonBase newButton = CreateNew(_width, _height,
			loader.CreateSprite(_normalTexture, _uvOffsets, _width, _height),
			loader.CreateSprite(_mouseOverTexture, _uvOffsets, _width, _height),
			loader.CreateSprite(_clickedTexture, _uvOffsets, _width, _height));
		newButton.normalTexture = _normalTexture;
		newButton.mouseOverTexture = _mouseOverTexture;
		newButton.clickedTexture = _clickedTexture;
		return newButton;
	}

	/// <summary>
	/// Sprites taken from cells of a sheet: the cell numbers are OR'd with the sheet's number.
	/// </summary>
	public static ButtonBase CreateNew(float _width, float _height, SpriteSheets _sheet, int _normalCell, int _mouseOverCell, int _clickedCell, int _disabledCell)
	{
		SpriteLoader loader = SpriteLoader.GetSpriteLoader();
		return CreateNew(_width, _height,
			loader.GetSpriteFromNumber((int)_sheet | _normalCell, _width, _height),
			loader.GetSpriteFromNumber((int)_sheet | _mouseOverCell, _width, _height),
			loader.GetSpriteFromNumber((int)_sheet | _clickedCell, _width, _height),
			loader.GetSpriteFromNumber((int)_sheet | _disabledCell, _width, _height));
	}

	/// <summary>
	/// Parents the state sprites at z 0.2 behind anything the caller adds, and puts the collider
	/// and the ButtonAttach on the normal sprite.
	/// </summary>
	protected void SetSprites(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite, SpriteBase _disabledSprite)
	{
		SetSprites(_width, _height, _normalSprite, _mouseOverSprite, _clickedSprite, _disabledSprite, true);
	}

	/// <summary>
	/// _attachToSprite false leaves the collider and the ButtonAttach to the caller.
	/// </summary>
	protected void SetSprites(float _width, float _height, SpriteBase _normalSprite, SpriteBase _mouseOverSprite, SpriteBase _clickedSprite, SpriteBase _disabledSprite, bool _attachToSprite)
	{
		normalSprite = _normalSprite;
		mouseOverSprite = _mouseOverSprite;
		clickedSprite = _clickedSprite;
		disabledSprite = _disabledSprite;

		foreach (SpriteBase sprite in new SpriteBase[] { normalSprite, mouseOverSprite, clickedSprite, disabledSprite })
		{
			if (sprite != null && sprite.Parent != this)
			{
				AddChild(sprite);
				sprite.transform.localPosition = new Vector3(0, 0, 0f);
			}
		}

		currentSprite = normalSprite;
		HideOtherStateSprites();

		if (_attachToSprite)
		{
			buttonAttachment = (ButtonAttach)currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
			currentSprite.gameObject.AddComponent(typeof(BoxCollider));
			buttonAttachment.Button = this;
		}

		width = _width;
		height = _height;
	}

	#endregion

	#region Events

	public void AddEvent(InputEventType _inputEvent, Type _eventType, params object[] _arguments)
	{
		eventTypes[(int)_inputEvent].Add(_eventType);
		eventArgs[(int)_inputEvent].Add(_arguments == null ? new object[0] : _arguments);
	}

	/// <summary>
	/// Removes the first registration of the type for that input, if there is one.
	/// </summary>
	public void RemoveEvent(InputEventType _inputEvent, Type _eventType)
	{
		int eventIndex = eventTypes[(int)_inputEvent].IndexOf(_eventType);
		if (eventIndex >= 0)
		{
			eventTypes[(int)_inputEvent].RemoveAt(eventIndex);
			eventArgs[(int)_inputEvent].RemoveAt(eventIndex);
		}
	}

	public void ClearAllEvents()
	{
		for (int i = 0; i < eventTypes.Length; i++)
		{
			eventTypes[i].Clear();
			eventArgs[i].Clear();
		}
	}

	/// <summary>
	/// Builds and queues every event registered for the input, in the order they were added.
	/// </summary>
	public virtual void FireEvent(InputEventType _inputEvent)
	{
		if (_inputEvent == InputEventType.MouseClick && playSounds)
		{
			EventManager.AddEvent(new AudioClickEvent(0f));
		}

		for (int i = 0; i < eventTypes[(int)_inputEvent].Count; i++)
		{
			GameEvent currEvent = (GameEvent)InstanceBuilder.Build(eventTypes[(int)_inputEvent][i], eventArgs[(int)_inputEvent][i]);
			EventManager.AddEvent(currEvent);
		}
	}

	#endregion

	#region Looks

	protected virtual void SwitchOutSprite(SpriteBase _newSprite)
	{
		if (!spriteSwitchesEnabled || _newSprite == null)
		{
			return;
		}

		if (currentSprite != null && currentSprite != _newSprite)
		{
			currentSprite.Visible = false;
		}
		currentSprite = _newSprite;
		currentSprite.Visible = Visible;
	}

	private void HideOtherStateSprites()
	{
		foreach (SpriteBase sprite in new SpriteBase[] { normalSprite, mouseOverSprite, clickedSprite, disabledSprite })
		{
			if (sprite != null && sprite != currentSprite)
			{
				sprite.Visible = false;
			}
		}
	}

	public virtual void LookEnabled()
	{
		SwitchOutSprite(normalSprite);
	}

	public virtual void LookDisabled()
	{
		if (disabledSprite != null)
		{
			SwitchOutSprite(disabledSprite);
		}
		else
		{
			SwitchOutSprite(normalSprite);
		}
	}

	/// <summary>
	/// Hover look plus the tooltip: the window tooltip when there is one, else the plain text,
	/// and nothing for empty text. A disabled button shows its tooltip only if asked to.
	/// </summary>
	public virtual void MouseOver()
	{
		if (buttonEnabled)
		{
			SwitchOutSprite(mouseOverSprite);
		}

		if (!Visible || !enableTooltip || (!buttonEnabled && !showTooltipsWhenDisabled))
		{
			return;
		}

		CreateDefaultWindowTooltip();
		if (windowTooltip != null)
		{
			EventManager.AddEvent(new ShowWindowTooltipEvent(windowTooltip, this));
		}
		else if (tooltip.Length > 0)
		{
			EventManager.AddEvent(new ShowMouseOverButtonEvent(tooltip, this));
		}
	}

	public virtual void MouseOut()
	{
		if (buttonEnabled)
		{
			SwitchOutSprite(normalSprite);
		}
		else
		{
			LookDisabled();
		}

		EventManager.AddEvent(new HideMouseOverButtonEvent());
	}

	public virtual void MouseDown()
	{
		if (buttonEnabled)
		{
			SwitchOutSprite(clickedSprite);
		}
	}

	/// <summary>
	/// Released over the button: back to the hover look, or the normal one when there is none.
	/// </summary>
	public virtual void MouseUp()
	{
		if (buttonEnabled)
		{
			if (mouseOverSprite != null)
			{
				SwitchOutSprite(mouseOverSprite);
			}
			else
			{
				SwitchOutSprite(normalSprite);
			}
		}
	}

	/// <summary>
	/// Called on the button under the mouse when a press that began on _buttonClicked is released
	/// over it.
	/// </summary>
	public virtual void MouseDragRelease(ButtonBase _buttonClicked)
	{
		if (buttonEnabled)
		{
			SwitchOutSprite(mouseOverSprite);
		}
	}

	/// <summary>
	/// Makes the window tooltip from the plain tooltip and the current sprite, when the button
	/// asks for one and has none yet.
	/// </summary>
	public void CreateDefaultWindowTooltip()
	{
		if (useDefaultWindowTooltip && windowTooltip == null && tooltip.Length > 0)
		{
			windowTooltip = new WindowTooltip(tooltip, currentSprite);
		}
	}

	/// <summary>
	/// Sparkles round the button's edge, in front of it.
	/// </summary>
	public virtual void SetGlow(bool _glow)
	{
		if (_glow)
		{
			if (glow == null)
			{
				glow = AnimTutorialHighlight.CreateNew(Width, Height);
				glow.Visible = true;
				AddChild(glow);
				glow.transform.localPosition = new Vector3(0, 0, -1f);
			}
		}
		else if (glow != null)
		{
			glow.Destroy();
			glow = null;
		}
	}

	#endregion

	/// <summary>
	/// Snaps the button to the nearest pixel (30 a unit).
	/// </summary>
	public void NormalisePosition()
	{
		float unitsPerPixel = 1.0f / 30.0f;
		float x = Mathf.Round(transform.position.x / unitsPerPixel) * unitsPerPixel;
		float y = Mathf.Round(transform.position.y / unitsPerPixel) * unitsPerPixel;
		transform.position = new Vector3(x, y, transform.position.z);
	}
}
