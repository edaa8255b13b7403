/*
 * Builds a toggle button from four bordered frames of the small paper button sheet, shows the
 * pressed frame while toggled on, and puts a text mesh on it that is recentred each time Text is
 * set; CreateNew must assign textMesh before setting Text.
 */
using UnityEngine;

/// <summary>
/// A small paper box that toggles, with a line of text on it (a tick, say) that the owner sets.
/// </summary>
public class PaperTextToggleButton : ToggleButton
{
	protected string text = string.Empty;
	protected TextMeshBase textMesh;

	public string Text
	{
		get { return text; }
		set
		{
			text = (value == null) ? string.Empty : value;
			textMesh.Text = text;
			// Centres the text on the button; for example, a 40-wide button with 10-wide text puts
			// it at x 15.
			textMesh.transform.localPosition = new Vector3(width / 2f - textMesh.Width / 2f, height / 2f + textMesh.Height / 2f, -0.1f);
		}
	}

	public static PaperTextToggleButton CreateNew(float _width, float _height)
	{
		GameObject buttonObject = new GameObject("PaperTextToggleButton");
		PaperTextToggleButton button = (PaperTextToggleButton)buttonObject.AddComponent(typeof(PaperTextToggleButton));

		SpriteLoader loader = SpriteLoader.GetSpriteLoader();
		int cell = (int)SpriteSheets.PaperButtonSmallSheet;
		SpriteBase normal = loader.CreateBorderedSprite(cell, _width, _height, 8, 8, false);
		SpriteBase over = loader.CreateBorderedSprite(cell | 1, _width, _height, 8, 8, false);
		SpriteBase clicked = loader.CreateBorderedSprite(cell | 2, _width, _height, 8, 8, false);
		SpriteBase disabled = loader.CreateBorderedSprite(cell | 3, _width, _height, 8, 8, false);
		button.SetSprites(_width, _height, normal, over, clicked, disabled);

		// Toggled on shows the pressed frame.
		button.toggleSprite = clicked;
		button.mouseOverToggleSprite = clicked;

		button.textMesh = TextMeshBase.CreateNew("fonts/DDCalli_24", TextManager.DefaultTextColour);
		button.AddChild(button.textMesh);
		// Runs the setter once so the empty text mesh is positioned.
		button.Text = string.Empty;
		return button;
	}
}
