using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The layered art of a map panel (the kingdom, the world map): named layers drawn from the
/// textures under the set's folder, some of them buttons (buildings, dungeons), shown or hidden by
/// flags. Buildings ask for their button by layer name; flag changes are gathered and applied by
/// UpdateLayers, as LayerFlagSetEvent and LayerSetUpdateEvent ask.
/// </summary>
public class LayerSet
{
	protected string layerSetPath;
	protected LayerPanelBase panel;
	protected Dictionary<string, ButtonBase> buttons = new Dictionary<string, ButtonBase>();
	protected List<FlagsBase> flagsOn = new List<FlagsBase>();
	protected List<FlagsBase> flagsOff = new List<FlagsBase>();
	protected bool needsUpdate;

	// Map buttons are a 34 pixel tile.
	public const float BUTTON_SIZE = 1.1333333f;

	// Where the kingdom's art put its dungeons (the advisor's tutorials point there); other layers
	// start at the panel's corner.
	protected static readonly Dictionary<string, Vector2> layerPositions = new Dictionary<string, Vector2>
	{
		{ "DungeonA", new Vector2(7.15f, 16.43f) },
		{ "DungeonB", new Vector2(12.18f, 8.18f) },
		{ "DungeonC", new Vector2(8.93f, 4.93f) },
		{ "firstTut", new Vector2(9.43f, 9.43f) },
		{ "Tutorial3", new Vector2(6.58f, 6.43f) },
		{ "Tutorial4", new Vector2(13f, 9.5f) },
	};

	public string LayerSetPath { get { return layerSetPath; } }
	public LayerPanelBase Panel { get { return panel; } }
	public bool NeedsUpdate { get { return needsUpdate; } }

	/// <summary>
	/// Flag sets turned on and off since the set was made, in order.
	/// </summary>
	public List<FlagsBase> FlagsOn { get { return flagsOn; } }
	public List<FlagsBase> FlagsOff { get { return flagsOff; } }

	public LayerSet(string _layerSetPath, LayerPanelBase _panel)
	{
		layerSetPath = _layerSetPath;
		panel = _panel;
	}

	/// <summary>
	/// The button layer of that name, made the first time it is asked for.
	/// </summary>
	public ButtonBase GetButton(string _layerName)
	{
		ButtonBase button;
		if (buttons.TryGetValue(_layerName, out button) && button != null)
		{
			return button;
		}

		button = LayerToggleButton.CreateNew(_layerName, BUTTON_SIZE, BUTTON_SIZE);
		if (panel != null)
		{
			panel.AddChild(button);
			Vector2 position;
			layerPositions.TryGetValue(_layerName, out position);
			button.transform.localPosition = new Vector3(position.x, position.y, -1f);
		}
		buttons[_layerName] = button;
		return button;
	}

	public bool HasButton(string _layerName)
	{
		return buttons.ContainsKey(_layerName) && buttons[_layerName] != null;
	}

	/// <summary>
	/// Records flags to turn on or off; they take effect at the next UpdateLayers.
	/// </summary>
	public void SetFlags(FlagsBase _flags, bool _on)
	{
		if (_on)
		{
			flagsOn.Add(_flags);
		}
		else
		{
			flagsOff.Add(_flags);
		}
		needsUpdate = true;
	}

	/// <summary>
	/// Applies the flag changes gathered so far and redraws the panel.
	/// </summary>
	public void UpdateLayers()
	{
		needsUpdate = false;
		if (panel != null)
		{
			panel.RefreshPanel();
		}
	}

	/// <summary>
	/// A loose copy of one layer's picture, its pixel size at 30 pixels a unit.
	/// </summary>
	public static SpriteBase GetSpriteFromLayer(string _layerSetPath, string _layerName)
	{
		string path = "textures/" + _layerSetPath + "/" + _layerName;
		Texture texture = SpriteLoader.GetSpriteLoader().GetTexture(path);
		if (texture == null)
		{
			return SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
		}
		return SpriteLoader.GetSpriteLoader().CreateSprite(path, new Vector4(0f, 0f, texture.width, texture.height), texture.width / 30f, texture.height / 30f);
	}
}
