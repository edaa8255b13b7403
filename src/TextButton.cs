/*
 * A button that draws a bordered frame from one of four textures (normal, hover, clicked,
 * disabled) with a centred text label on it. CreateNew builds all four frames hidden, gives the
 * normal one the click handler and collider, then adds the text, sizes and enables the button. The
 * Width and Height setters rebuild only the normal frame and recentre the text. LookDisabled swaps
 * the shown frame for the disabled one and greys the text, and LookEnabled makes the text white.
 */
using UnityEngine;

public class TextButton : ButtonBase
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
			this.PositionText();
			// Assigns ButtonEnabled its own value so the base setter runs again after the text
			// changes.
			ButtonEnabled = base.ButtonEnabled;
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
			base.Width = value;
			// Only the normal frame is rebuilt; the hover, clicked and disabled frames keep the
			// size given to CreateNew.
			this.RebuildNormalSprite();
			this.PositionText();
		}
	}

	public override float Height
	{
		get
		{
			return base.Height;
		}
		set
		{
			base.Height = value;
			this.RebuildNormalSprite();
			this.PositionText();
		}
	}

	/// <summary>
	/// Rebuilds the frame from normalTexture with 50-unit borders whatever the current state. This
	/// differs from the 32 and 8 used in CreateNew. The new frame takes the click handler and the
	/// collider again, and is shown only if the old one was.
	/// </summary>
	private void RebuildNormalSprite()
	{
		// Read before the old frame is destroyed, since afterwards normalSprite refers to the new
		// one.
		bool wasCurrent = this.currentSprite == this.normalSprite;
		this.normalSprite.Destroy();
		this.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(this.normalTexture, new Vector4(0f, 0f, 50f, 50f), this.Width, this.Height, 10, 10, true);
		this.AddChild(this.normalSprite);
		// The rebuilt frame sits at z 0, not the 0.2 used in CreateNew.
		this.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
		ButtonAttach buttonAttach = (ButtonAttach)this.normalSprite.gameObject.AddComponent(typeof(ButtonAttach));
		this.normalSprite.gameObject.AddComponent(typeof(BoxCollider));
		buttonAttach.Button = this;
		if (wasCurrent)
		{
			this.currentSprite = this.normalSprite;
		}
		else
		{
			this.normalSprite.Visible = false;
		}
	}

	public static TextButton CreateNew(float _width, float _height, string _text)
	{
		// Uses the default font path.
		return TextButton.CreateNew(_width, _height, _text, "fonts/Arial 32");
	}

	public static TextButton CreateNew(float _width, float _height, string _text, string _fontPath)
	{
		GameObject gameObject = new GameObject("TextButton");
		TextButton textButton = (TextButton)gameObject.AddComponent(typeof(TextButton));
		textButton.normalTexture = "textures/UI/buttons/buttonFrame";
		textButton.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		textButton.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		textButton.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		// Every frame starts hidden at z 0.2, with the text at -0.1; the look methods decide which
		// frame shows.
		textButton.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textButton.normalTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textButton.AddChild(textButton.normalSprite);
		textButton.normalSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textButton.normalSprite.Visible = false;
		textButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textButton.mouseOverTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textButton.AddChild(textButton.mouseOverSprite);
		textButton.mouseOverSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textButton.mouseOverSprite.Visible = false;
		textButton.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textButton.clickedTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textButton.AddChild(textButton.clickedSprite);
		textButton.clickedSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textButton.clickedSprite.Visible = false;
		textButton.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(textButton.disabledTexture, new Vector4(0f, 0f, 32f, 32f), _width, _height, 8, 8, true);
		textButton.AddChild(textButton.disabledSprite);
		textButton.disabledSprite.transform.localPosition = new Vector3(0f, 0f, 0.2f);
		textButton.disabledSprite.Visible = false;
		textButton.currentSprite = textButton.normalSprite;
		// Only the normal frame gets the click handler and collider.
		ButtonAttach buttonAttach = (ButtonAttach)textButton.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		textButton.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		buttonAttach.Button = textButton;
		textButton.textMesh = TextMeshBase.CreateNew(_fontPath);
		textButton.AddChild(textButton.textMesh);
		// Setting Text here positions the text before width and height are set, so it is positioned
		// again below.
		textButton.Text = _text;
		textButton.width = _width;
		textButton.height = _height;
		textButton.PositionText();
		textButton.ButtonEnabled = true;
		return textButton;
	}

	protected virtual void PositionText()
	{
		// Centres the text with x = width/2 - textWidth/2 and y = height/2 + textHeight/2, so a 4
		// by 1 button with 2 by 0.5 text puts the mesh at (1, 0.75).
		this.textMesh.transform.localPosition = new Vector3(this.width / 2f - this.textMesh.Width / 2f, this.height - (this.height / 2f - this.textMesh.Height / 2f), -0.1f);
		this.textMesh.NormalisePosition();
	}

	public override void LookEnabled()
	{
		// The colour is set before the base call; LookDisabled sets a 0.5 grey after it.
		this.textMesh.DefaultColor = Color.white;
		base.LookEnabled();
	}

	public override void LookDisabled()
	{
		base.LookDisabled();
		this.currentSprite.Visible = false;
		// Hides whichever frame was shown and shows the disabled one, after the base look has run.
		this.currentSprite = this.disabledSprite;
		this.currentSprite.Visible = true;
		this.textMesh.DefaultColor = new Color(0.5f, 0.5f, 0.5f);
	}
}
