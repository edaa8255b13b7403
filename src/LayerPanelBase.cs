using UnityEngine;

/// <summary>
/// A map panel drawn from a LayerSet, which holds the buttons of the buildings on it.
/// </summary>
public class LayerPanelBase : InfoPanelBase
{
	protected LayerSet layerSet;

	public LayerSet LayerSet { get { return layerSet; } }

	/// <summary>
	/// A full-screen map panel named _name, drawn from the layer set "Layersets/" + _name.
	/// </summary>
	public static LayerPanelBase CreateNew(string _name)
	{
		LayerPanelBase panel = CreateNew("Layersets/" + _name, 26.666666f, 20f);
		panel.name = _name;
		return panel;
	}

	public static LayerPanelBase CreateNew(string _layerSetPath, float _width, float _height)
	{
		LayerPanelBase panel = new GameObject("Layer Panel").AddComponent<LayerPanelBase>();
		panel.Setup(_layerSetPath, _width, _height);
		return panel;
	}

	/// <summary>
	/// Makes the layer set; subclasses call it from their factories.
	/// </summary>
	protected void Setup(string _layerSetPath, float _width, float _height)
	{
		width = _width;
		height = _height;
		layerSet = new LayerSet(_layerSetPath, this);
		PopulatePanel();
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		RemoveOn = RemoveOnEnum.Never;
	}
}
