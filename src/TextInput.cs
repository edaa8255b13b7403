/*
 * Adds an editable text field to TextButton. MouseDown enables editing, and a mouse press while
 * the pointer is outside the field disables it. While enabled, each frame appends typed
 * non-control characters, deletes on Backspace with key repeat, and toggles a "|" caret on a blink
 * timer. The caret is stored inside Text itself while blinkOn is set, so insertions go before the
 * last character and GetText strips it.
 */
using UnityEngine;

public class TextInput : TextButton {

	protected bool isEnabled = false;
	public bool keyHeld = false;
	public bool mouseOver = false;
	public bool blinkOn = false;
	
	public float delDelay;
	public float delTime;
	public float blinkTime;
	public float blinkDelay;

	public int maxChars;

	public override void Update () {
		if (isEnabled)
		{
			if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonDown(1))
			{
				if (!mouseOver)
				{
					isEnabled = false;
				}	
			}
			
			if (Input.inputString.Length > 0) {
				for (int ii = 0; ii < Input.inputString.Length; ++ii) {
					if (!char.IsControl (Input.inputString[ii]))
					{
						if (blinkOn)
						{
							// Text.Length counts the caret here, so both branches cap the visible
							// text at maxChars characters.
							if (Text.Length <= maxChars)
							{
								Text = Text.Insert(Text.Length - 1, Input.inputString[ii] + string.Empty);
							}
						}
						else
						{
							if (Text.Length + 1 <= maxChars)
							{
								Text += Input.inputString [ii];
								}
							}
					}
				}
			}
			
			//if (holding backspace)
			if (Input.GetKey(KeyCode.Backspace))
			{
				if (delTime == 0)
				{
					if (blinkOn)
					{
						// Length − 2 drops the caret and one character before the caret is
						// re-added; Mathf.Max keeps the length at 0 when only the caret is left.
						Text = textMesh.Text.Substring(0, Mathf.Max(Text.Length - 2, 0));
						Text += "|";
					}
					else
					{
						Text = textMesh.Text.Substring(0, Mathf.Max(Text.Length - 1, 0));
					}
				}
				// Key repeat: the first delete happens on the press frame, the second after
				// delDelay (0.3 s by default), then one every delDelay/6 (0.05 s) until release.
				// Each reset to exactly 0 is what lets the next frame delete.
				delTime += Time.deltaTime;
				if (keyHeld && delTime >= delDelay / 6)
				{
					delTime = 0;
				}
				if (delTime >= delDelay)
				{
					delTime = 0;
					keyHeld = true;
				}
			}
			else
			{
				delTime = 0;
				keyHeld = false;
			}
			
			blinkTime += Time.deltaTime;
			// Every blinkDelay seconds, the caret is removed from or appended to the end of Text.
			if (blinkTime > blinkDelay)
			{
				if (blinkOn)
				{
					Text = Text.Substring (0, Text.Length - 1);
				}
				else
				{
					Text += "|";
				}
				blinkOn = !blinkOn;
				blinkTime = 0;
			}
		}
		else
		{
			// Leaving edit mode removes a visible caret so that Text holds only the typed
			// characters.
			if (blinkOn)
			{
				blinkOn = false;
				Text = Text.Substring(0, Text.Length - 1);
			}
		}
	}
	
	protected override void SetupDDGameObject () {
		base.SetupDDGameObject ();
		
		// Default timings are 0.3 s before backspace repeats and 0.6 s per caret blink.
		delDelay = 0.3f;
		delTime = 0;
		blinkOn = false;
		blinkTime = 0;
		blinkDelay = 0.6f;
	}

	public static TextInput CreateNew(float _width, float _height, string _text, int _maxChars)
	{
		return TextInput.CreateNew(_width, _height, _text, _maxChars, "fonts/Arial 32");
	}

	public static TextInput CreateNew(float _width, float _height, string _text, int _maxChars, string _fontPath)
	{
		GameObject go = new GameObject("TextInput");
		TextInput textInput = (TextInput)go.AddComponent(typeof(TextInput));
		
		textInput.maxChars = _maxChars;

		textInput.normalTexture = "textures/UI/buttons/buttonFrame";
		textInput.mouseOverTexture = "textures/UI/buttons/buttonFrameHover";
		textInput.clickedTexture = "textures/UI/buttons/buttonFrameClicked";
		textInput.disabledTexture = "textures/UI/buttons/buttonFrameDisabled";
		
		textInput.normalSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			textInput.normalTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		textInput.AddChild(textInput.normalSprite);
		textInput.normalSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		textInput.normalSprite.Visible = false;
		
		textInput.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			textInput.mouseOverTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		textInput.AddChild(textInput.mouseOverSprite);
		textInput.mouseOverSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		textInput.mouseOverSprite.Visible = false;
		
		textInput.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			textInput.clickedTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		textInput.AddChild(textInput.clickedSprite);
		textInput.clickedSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		textInput.clickedSprite.Visible = false;
		
		textInput.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBorderedSprite(
			textInput.disabledTexture, new Vector4(0, 0, 32, 32), _width, _height, 8, 8, true);
		textInput.AddChild(textInput.disabledSprite);
		textInput.disabledSprite.transform.localPosition = new Vector3(0, 0, 0.2f);
		textInput.disabledSprite.Visible = false;
		
		// Only the normal sprite gets the collider and the ButtonAttach link back to this field,
		// so clicks are caught through that sprite.
		textInput.currentSprite = textInput.normalSprite;
		ButtonAttach attach = (ButtonAttach)textInput.currentSprite.gameObject.AddComponent(typeof(ButtonAttach));
		textInput.currentSprite.gameObject.AddComponent(typeof(BoxCollider));
		attach.Button = textInput;
		
		textInput.textMesh = TextMeshBase.CreateNew(_fontPath);
		textInput.AddChild(textInput.textMesh);
		textInput.Text = _text;
		
		textInput.width = _width;
		textInput.height = _height;
		
		textInput.PositionText();
		
		textInput.ButtonEnabled = true;
		return textInput;
	}

	protected override void PositionText()
	{
		// y works out to height/2 + textMesh.Height/2; for example, height 1 and text height 0.4
		// give 1 − (0.5 − 0.2) = 0.7. The x inset is 0.25, and z is −1 against the frames' 0.2.
		textMesh.transform.localPosition = new Vector3(0.25f, height - ((height / 2) - textMesh.Height / 2), -1);
	}

	public override void MouseDown()
	{
		isEnabled = true;
	}
	
	public override void MouseOver()
	{
		base.MouseOver();
		mouseOver = true;
	}
	
	public override void MouseOut()
	{
		base.MouseOut();
		mouseOver = false;
	}
	
	public string GetText()
	{
		// Reads the text field directly and removes the trailing caret when it is shown.
		if(blinkOn)
		{
			return text.Substring(0, text.Length - 1);
		}
		return text;
	}
}
