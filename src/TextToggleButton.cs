/*
 * A toggle button with the same frame textures and centred label as the text button, plus a
 * toggled frame drawn from the clicked texture. CreateNew builds five hidden frames at z 0.2,
 * gives the normal frame the click handler and collider, then adds the text and centres it.
 * Resizing scales the existing frames along x rather than rebuilding them. Setting Text changes
 * the label only and does not recentre it.
 */
using UnityEngine;

public class TextToggleButton : ToggleButton
{
	protected string text;

	protected TextMeshBase textMesh;

	public string Text
	{
		get
		{
			return this.text;
		}
		set
		{
			this.text = value;
			if (this.textMesh != null)
			{
				this.textMesh.Text = this.text;
			}
		}
	}

	public override float Width
	{
		get
		{
			return base.Width;
		}
		set
		{
			float oldWidth = base.Width;
			base.Width = value;
			// Frames were built at the old width, so scale every frame on x by the change ratio.
			float ratio = base.Width / oldWidth;
			// Example: old width 4 and new width 2 give a ratio of 0.5, halving each frame's x
			// scale.
			TextToggleButton.ScaleFrameWidth(this.normalSprite, ratio);
			TextToggleButton.ScaleFrameWidth(this.mouseOverSprite, ratio);
			TextToggleButton.ScaleFrameWidth(this.clickedSprite, ratio);
			TextToggleButton.ScaleFrameWidth(this.disabledSprite, ratio);
			TextToggleButton.ScaleFrameWidth(this.toggleSprite, ratio);
		}
	}

	private static void ScaleFrameWidth(Component _frame, float _ratio)
	{
		// Skips a missing frame; Unity's equality also treats a destroyed frame as null.
		if (_frame != null)
		{
			Vector3 scale = _frame.transform.localScale;
			_frame.transform.localScale = new Vector3(scale.x * _ratio, scale.y, scale.z);
		}
	}

	public static TextToggleButton CreateNew(float _width, float _height, string _text)
	{
		return TextToggleButton.CreateNew(_width, _height, _text, "fonts/Arial 32");
	}

	public static TextToggleButton CreateNew(float _width, float _height, string _text, string _fontPath)
	{
		GameObject gameObject = new GameObject("TextToggleButton");
		TextToggleButton textToggleButton = (TextToggleButton)gameObject.AddComponent(typeof(TextToggleButton));
		textToggleButton.normalTexture = "textures/UI/buttons/buttonFrame";
		textToggleButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		textToggleButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		textToggleButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		textToggleButton.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textToggleButton.normalTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textToggleButton.AddChild(textToggleButton.normalSprite);
		textToggleButton.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textToggleButton.normalSprite.Visible = false;
		textToggleButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textToggleButton.mouseOverTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textToggleButton.AddChild(textToggleButton.mouseOverSprite);
		textToggleButton.mouseOverSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textToggleButton.mouseOverSprite.Visible = false;
		textToggleButton.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textToggleButton.clickedTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textToggleButton.AddChild(textToggleButton.clickedSprite);
		textToggleButton.clickedSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textToggleButton.clickedSprite.Visible = false;
		textToggleButton.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textToggleButton.disabledTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textToggleButton.AddChild(textToggleButton.disabledSprite);
		textToggleButton.disabledSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textToggleButton.disabledSprite.Visible = false;
		// The toggled frame uses the clicked texture, so toggled on looks the same as pressed.
		textToggleButton.toggleSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textToggleButton.clickedTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textToggleButton.AddChild(textToggleButton.toggleSprite);
		textToggleButton.toggleSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textToggleButton.toggleSprite.Visible = false;
		textToggleButton.currentSprite = textToggleButton.normalSprite;
		ButtonAttach buttonAttach = (ButtonAttach)textToggleButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		textToggleButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		buttonAttach.Button = textToggleButton;
		textToggleButton.textMesh = TextMeshBase.CreateNew(_fontPath);
		textToggleButton.AddChild(textToggleButton.textMesh);
		// Text is set before width and height; the position is computed after both are stored.
		textToggleButton.Text = _text;
		textToggleButton.width = _width;
		textToggleButton.height = _height;
		textToggleButton.PositionText();
		return textToggleButton;
	}

	protected virtual void PositionText()
	{
		// Same centring as the text button, so 4 by 1 with 2 by 0.5 text gives (1, 0.75), but at z
		// -0.2 and with no NormalisePosition call.
		this.textMesh.transform.localPosition = new Vector3(this.width / 2f - this.textMesh.Width / 2f, this.height - (this.height / 2f - this.textMesh.Height / 2f), -0.2f);
	}

	public override void MouseOut()
	{
		base.MouseOut();
	}

	public override void LookEnabled()
	{
		base.LookEnabled();
		// White after the base call; LookDisabled greys the text to 0.5 the same way.
		this.textMesh.DefaultColor = new Color(1f, 1f, 1f);
	}

	public override void LookDisabled()
	{
		base.LookDisabled();
		this.textMesh.DefaultColor = new Color(0.5f, 0.5f, 0.5f);
	}
}
