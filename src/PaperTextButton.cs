using UnityEngine;

/// <summary>
/// Button with a line of text centred on a stretched frame. The style picks the frame: 0 paper,
/// 1 black, 2 metal, 3 green (see PaperTextButtonStyles); each style has four cells on the paper
/// button sheet, for normal, mouse over, clicked and disabled. Buttons smaller than the large
/// cells use the small sheet.
/// </summary>
public class PaperTextButton : ButtonBase
{
	protected string text = string.Empty;
	protected TextMeshBase textMesh;
	protected int style;

	protected Color textColor = Color.white;

	// Space kept between the text and the frame's sides.
	protected const float TEXT_MARGIN = 0.3f;

	public string Text
	{
		get { return text; }
		set
		{
			text = (value == null) ? string.Empty : value;
			textMesh.Text = text;
			PositionText();
		}
	}

	public TextMeshBase TextMesh { get { return textMesh; } }

	public static PaperTextButton CreateNew(float _width, float _height, string _text)
	{
		return CreateNew(_width, _height, _text, (int)PaperTextButtonStyles.Paper, "fonts/DDCalli_24");
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, int _style)
	{
		return CreateNew(_width, _height, _text, _style, "fonts/DDCalli_24");
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, PaperTextButtonStyles _style)
	{
		return CreateNew(_width, _height, _text, (int)_style, "fonts/DDCalli_24");
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, PaperTextButtonStyles _style, string _fontPath)
	{
		return CreateNew(_width, _height, _text, (int)_style, _fontPath);
	}

	/// <summary>
	/// none is the paper frame, highlight the black one, darken the metal one.
	/// </summary>
	public static PaperTextButton CreateNew(float _width, float _height, string _text, MouseMode _mode)
	{
		return CreateNew(_width, _height, _text, _mode, "fonts/DDCalli_24");
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, MouseMode _mode, string _fontPath)
	{
		int style = (int)PaperTextButtonStyles.Paper;
		if (_mode == MouseMode.highlight)
		{
			style = (int)PaperTextButtonStyles.Black;
		}
		else if (_mode == MouseMode.darken)
		{
			style = (int)PaperTextButtonStyles.MetalButton;
		}
		return CreateNew(_width, _height, _text, style, _fontPath);
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, UIColor _color)
	{
		return CreateNew(_width, _height, _text, (int)PaperTextButtonStyles.Green, "fonts/DDCalli_24");
	}

	public static PaperTextButton CreateNew(float _width, float _height, string _text, int _style, string _fontPath)
	{
		GameObject buttonObject = new GameObject("PaperTextButton");
		PaperTextButton button = (PaperTextButton)buttonObject.AddComponent(typeof(PaperTextButton));
		button.style = _style;

		// Same choice of sheet and edge sizes as ColumnSortButton.
		SpriteSheets sheet = SpriteSheets.PaperButtonSmallSheet;
		int edgeX = 16;
		int edgeY = 11;
		if (_width >= 7.9333334f && _height >= 2.2f)
		{
			sheet = SpriteSheets.PaperButtonSheet;
			edgeX = 32;
			edgeY = 22;
		}

		SpriteLoader loader = SpriteLoader.GetSpriteLoader();
		int firstCell = (int)sheet | (_style * 4);
		button.SetSprites(_width, _height,
			loader.CreateBorderedSprite(firstCell, _width, _height, edgeX, edgeY, false),
			loader.CreateBorderedSprite(firstCell + 1, _width, _height, edgeX, edgeY, false),
			loader.CreateBorderedSprite(firstCell + 2, _width, _height, edgeX, edgeY, false),
			loader.CreateBorderedSprite(firstCell + 3, _width, _height, edgeX, edgeY, false));

		// Dark ink on paper, light text on the dark frames.
		button.textColor = (_style == (int)PaperTextButtonStyles.Paper) ? TextManager.DefaultTextColour : Color.white;

		button.textMesh = TextMeshBase.CreateNew(_fontPath, button.textColor);
		button.AddChild(button.textMesh);
		button.textMesh.Width = Mathf.Max(_width - TEXT_MARGIN * 2f, 0.5f);
		button.Text = _text;
		button.ButtonEnabled = true;
		return button;
	}

	/// <summary>
	/// Centres the text on the frame; the text's pivot is its top-left corner.
	/// </summary>
	protected virtual void PositionText()
	{
		textMesh.transform.localPosition = new Vector3(width / 2f - textMesh.Width / 2f, height / 2f + textMesh.Height / 2f, -0.1f);
		textMesh.NormalisePosition();
	}

	public override void LookEnabled()
	{
		textMesh.DefaultColor = textColor;
		base.LookEnabled();
	}

	public override void LookDisabled()
	{
		base.LookDisabled();
		textMesh.DefaultColor = new Color(0.5f, 0.5f, 0.5f);
	}
}
