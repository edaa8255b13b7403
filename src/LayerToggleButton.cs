using UnityEngine;

/// <summary>
/// A button that is part of a map's layer art (a building, a dungeon). ShowDisabled greys it
/// while it still takes clicks, for places the player cannot use yet.
/// </summary>
public class LayerToggleButton : ToggleButton
{
	protected bool showDisabled;

	public bool ShowDisabled
	{
		get { return showDisabled; }
		set
		{
			showDisabled = value;
			if (showDisabled)
			{
				LookDisabled();
			}
			else if (buttonEnabled)
			{
				MouseOut();
			}
		}
	}

	/// <summary>
	/// A plain layer button: the layer's picture in each state, a grey copy when disabled.
	/// </summary>
	public static LayerToggleButton CreateNew(string _layerName, float _width, float _height)
	{
		GameObject buttonObject = new GameObject("LayerToggleButton_" + _layerName);
		LayerToggleButton button = (LayerToggleButton)buttonObject.AddComponent(typeof(LayerToggleButton));
		SpriteLoader loader = SpriteLoader.GetSpriteLoader();

		SpriteBase normal = loader.CreateBlankSprite(_width, _height, false);
		SpriteBase over = loader.CreateBlankSprite(_width, _height, false);
		over.SetColor(new Color(1f, 1f, 0.8f));
		SpriteBase clicked = loader.CreateBlankSprite(_width, _height, false);
		clicked.SetColor(new Color(0.8f, 0.8f, 0.6f));
		SpriteBase disabled = loader.CreateBlankSprite(_width, _height, false);
		disabled.SetColor(Color.gray);
		button.SetSprites(_width, _height, normal, over, clicked, disabled);

		button.toggleSprite = clicked;
		button.mouseOverToggleSprite = clicked;
		return button;
	}

	public override void MouseOut()
	{
		if (showDisabled)
		{
			LookDisabled();
			EventManager.AddEvent(new HideMouseOverButtonEvent());
			return;
		}
		base.MouseOut();
	}

	public override void MouseOver()
	{
		base.MouseOver();
		if (showDisabled)
		{
			LookDisabled();
		}
	}
}
