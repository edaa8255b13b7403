using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// An in-game speech bubble.
/// </summary>
public class SpeechBubblePanel : InfoPanelBase
{    /// <summary>
    /// The anchor of this speech bubble - where it points to.
    /// </summary>
    public Vector2 anchor;
    public Vector2 anchorOffset; //Offset of the anchor sprite
    public SpriteBase anchorSprite; //The sprite graphic for the anchor.
    public string anchorSpriteName_Final;
    public string anchorSpriteName_LR;
    public string anchorSpriteName_UD;

    public string bodySpriteName;
    public int bodySpriteBorder;

    /// <summary>
    /// The number of the anchor sprite, if applicable.
    /// </summary>
    public int anchorSpriteNumber;

    public int anchorSpriteNumberOffset;
    public SpeechBubbleAlign bubbleAlignment; //The alignment of the speech bubble when displayed
    public SpeechBubbleType bubbleType; //The type of speech bubble - influences offset and decoration.

    public float bodyOffset; //The offset of the speech bubble body around the anchoring point.

    /// <summary>
    /// The target location for the speech bubble.
    /// </summary>
    Vector3 destination;

    /// <summary>
    /// The destination of the anchor sprite.
    /// </summary>
    Vector3 anchorDestination;

    /// <summary>
    /// The UV offsets of the anchor sprite on the spritesheet.
    /// </summary>
    Vector4 anchorUVs;
    Vector4 bodySpriteUVs;

    /// <summary>
    /// The text to be shown in the speech bubble - and what's being said.
    /// </summary>
    public TextMeshBase msgText;
    public TextMeshBase dismissText; //The text in the lower corner of the speech bubble.
    public TextButton moreButton; //A button to go look at info more.

    public List<ButtonBase> buttons;
    public SpriteBase image;

    /// <summary>
    /// The maximum text width of the speech bubble.
    /// </summary>
    /// <value>The width of the max text.</value>
	public float MaxTextWidth {
		// Setting this re-lays the panel at once, so PopulatePanel must already have created
		// msgText.
		set {
			textWidth = value;
			RefreshPanel();	
		}
	}
	
	public ImageAlign imageAlignment;
	protected float textWidth;
	
	protected float edgeMargin = 0.55f;
	
	public List<string> messages;
	public int messageIndex;
	
	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();

        RemoveOn = RemoveOnEnum.Never;
		
		InvisibleWhenBlocked = true;
	}
	
	/// <summary>
	/// Creates a new speech bubble with the specified message, image and location.
	/// </summary>
	/// <returns>The new speech bubble.</returns>
	/// <param name="_message">The message that will appear in the bubble.</param>
	/// <param name="_image">An image that may appear along with the text.</param>
	/// <param name="_alignment">Alignment of the speech bubble.</param>
	/// <param name="_anchor">The point that the speech bubble anchors to.</param>
	public static SpeechBubblePanel CreateNew(string _message, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign = SpeechBubbleAlign.none, SpeechBubbleType _bubbleType = SpeechBubbleType.speech)
	{
		return CreateNew(new List<string>(){_message}, new List<ButtonBase>(), _image, _alignment, _anchor, _bubbleAlign, _bubbleType);
	}

    /// <summary>
    /// Creates a new speech bubble with the specified message, buttons, image and location.
    /// </summary>
    /// <returns>The new speech bubble.</returns>
    /// <param name="_message">The message that will appear in the bubble.</param>
    /// <param name="_buttons">The buttons that will appear in the bubble.</param>
    /// <param name="_image">An image that may appear along with the text.</param>
    /// <param name="_alignment">Alignment of the speech bubble.</param>
    /// <param name="_anchor">The point that the speech bubble anchors to.</param>
    public static SpeechBubblePanel CreateNew(string _message, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign = SpeechBubbleAlign.none, SpeechBubbleType _bubbleType = SpeechBubbleType.speech)
    {
        return CreateNew(new List<string>() { _message }, _buttons, _image, _alignment, _anchor, _bubbleAlign, _bubbleType);
    }
	
	public static SpeechBubblePanel CreateNew(List<string> _messages, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType)
	{
		return CreateNew(_messages, new List<ButtonBase>(), _image, _alignment, _anchor, _bubbleAlign, _bubbleType);
	}
	
	static SpeechBubblePanel CreateNew(List<string> _messages, List<ButtonBase> _buttons, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType)
	{
		GameObject newObject = new GameObject();
		
		// Every field read by PopulatePanel must be set first. textWidth affects the alignment
		// choice, and buttons must not be null.
		SpeechBubblePanel newPanel = (SpeechBubblePanel)newObject.AddComponent(typeof(SpeechBubblePanel));
		newPanel.messages = _messages;
		// The panel keeps the caller's list objects, not copies.
		newPanel.buttons = _buttons;
		newPanel.image = _image;
		newPanel.imageAlignment = _alignment;
		
		newPanel.anchor = _anchor;
		
		newPanel.TextDefaultColor = Color.black;
		newPanel.textWidth = 13f;
		
		newPanel.bubbleAlignment = _bubbleAlign;
		newPanel.bubbleType = _bubbleType;
		
		newPanel.PopulatePanel();
		newPanel.RefreshPanel();
		
		newPanel.Visible = true;
		
		newPanel.name = "SpeechBubblePanel";
		
		return newPanel;
	}
	
	protected override void PopulatePanel()
	{
        base.PopulatePanel();		
		
		// This is a placeholder position. RefreshPanel moves the panel onto its destination but
		// keeps this z.
		transform.position = new Vector3(5.5f, 4f, -15f);
		
		
		msgText = TextMeshBase.CreateNew();
		msgText.DefaultColor = TextDefaultColor;
		AddChild(msgText);
		// RefreshPanel replaces this position once the panel size is known.
		msgText.transform.localPosition = new Vector3(edgeMargin, 0.45f, -2f);
		
		
		dismissText = TextMeshBase.CreateNew("fonts/Harmony");
		dismissText.DefaultColor = new Color(0,0,0,0.5f);
		AddChild(dismissText);
		
		
		foreach(ButtonBase but in buttons)
		{
			AddChild(but);
			// Releasing any button closes this panel.
			but.AddEvent(InputEventType.MouseRelease, typeof(UIClosePanelEvent), this);
		}
		
		if(image != null)
		{
			AddChild(image);
		}
		
		
		if(bubbleAlignment == SpeechBubbleAlign.none)
		{
			bubbleAlignment = SpeechBubbleAlign.up;
			if(anchor.y > 10f) bubbleAlignment = SpeechBubbleAlign.down;
			// Later checks override earlier ones, so x > 18 wins and gives left. Example: anchor
			// (19,12) gives left, not down.
			if(anchor.x < 1f || textWidth < 8f) bubbleAlignment = SpeechBubbleAlign.right;
			if(anchor.x > 18f) bubbleAlignment = SpeechBubbleAlign.left;
		}
		
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));
		
		// If there are any buttons, the panel should not auto-delete after fading in.
		if(buttons.Count > 0) RemoveOn = RemoveOnEnum.Never;
	}
	
	public override void RefreshPanel()
	{
        base.RefreshPanel();
		
		switch(bubbleType)
		{
        case SpeechBubbleType.game_event:
			
			anchorSpriteName_UD = "textures/UI/panels/speechBubbleArrow";
			anchorSpriteName_LR = "textures/UI/panels/speechBubbleArrow_s";
			anchorOffset = new Vector2(0f, -16f / 60f);
            anchorSpriteNumberOffset = 8;
			
			bodySpriteName = "textures/UI/panels/speechBubble";
            bodySpriteUVs = new Vector4(0, 0, 32, 32);
			bodySpriteBorder = 12;
            bodyOffset = 1f;
			
			break;
			
		case SpeechBubbleType.speech:
			
			anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
			anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
			anchorOffset = new Vector2(0f, -16f / 60f);
			anchorSpriteNumberOffset = 0;
			
			bodySpriteName = "textures/UI/panels/speechBubble";
            bodySpriteUVs = new Vector4(0, 0, 32, 32);
			bodySpriteBorder = 12;
            bodyOffset = 1f;
			
			break;

        case SpeechBubbleType.none:

            anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
            anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
            // With this offset the arrow is placed about 100 units away from the body.
            anchorOffset = new Vector2(100f, 100f);
            anchorSpriteNumberOffset = 0;

            bodySpriteName = "textures/UI/panels/speechBubble";
            bodySpriteUVs = new Vector4(0, 0, 32, 32);
            bodySpriteBorder = 12;
            bodyOffset = 00f;

            break;
			
		default: break;
		}
		
		msgText.Width = textWidth;
		// messages must be non-empty and messageIndex must be within range, or this indexing
		// throws.
		msgText.Text = messages[messageIndex];
		
		// Display the "N to continue" text, if appropriate
		float bottomOffset = 0f;
		if(buttons.Count == 0)
		{
			if(messageIndex < messages.Count - 1) {
                dismissText.Text = (Controls.TouchMode ? textManager.GetText("System_TapMore") : textManager.GetText("System_ClickMore"));
				// Both dismiss texts reserve 3.2/16 = 0.2 units at the bottom.
				bottomOffset = 3.2f / 16f;
			}
			else {
                dismissText.Text = (Controls.TouchMode ? textManager.GetText("System_TapContinue") : textManager.GetText("System_ClickContinue"));
				bottomOffset = 3.2f / 16f;
			}
		}
		else dismissText.Text = string.Empty;
		
		
		Vector3 textSize = new Vector3(msgText.Width, msgText.Height, 0f);
		
		float buttonX = edgeMargin;
		// Example: the default text width of 13 gives 13 + 2 × 0.55 = 14.1.
		float panelWidth = textSize.x + (edgeMargin * 2f);
		float panelHeight = textSize.y
			+ (edgeMargin * 2f)
			+ bottomOffset;
		
		
		if(buttons.Count > 0) {
			panelHeight += 1.5f; // Additional height to account for buttons
			RemoveOn = RemoveOnEnum.Never;
		}
		
		foreach(ButtonBase but in buttons)
		{
			// This is the running width of a single button row. Each time it passes the panel
			// width, a 1.5 row is added and the panel widens to fit.
			buttonX += edgeMargin + but.Width;
            if (buttonX > panelWidth)
            {
                panelHeight += 1.5f;
                panelWidth = edgeMargin + buttonX;
            }
		}
		
		// The text is anchored at the top, so this must follow the final height from the buttons.
		// An image may change the height again below.
		msgText.transform.localPosition = new Vector3(edgeMargin, panelHeight - edgeMargin, -0.2f);
		
		
		if(image != null)
		{
			panelWidth += image.Width + edgeMargin;
			panelHeight = Mathf.Max(panelHeight, image.Height+(edgeMargin*2f));
			if(imageAlignment == ImageAlign.left)
			{
				image.transform.localPosition = new Vector3(edgeMargin, panelHeight - edgeMargin - image.Height, -0.2f);
				// The text lands to the right of the image with its top level with the image top.
				// Adding the two vectors puts it at z -0.4.
				msgText.transform.localPosition = image.transform.localPosition
					+ new Vector3(image.Width + edgeMargin, image.Height, -0.2f);
			}
			else if(imageAlignment == ImageAlign.right)
			{
				msgText.transform.localPosition = new Vector3(edgeMargin, panelHeight - edgeMargin, -0.2f);
				image.transform.localPosition = new Vector3(panelWidth - image.Width - edgeMargin, panelHeight - edgeMargin - image.Height, -0.2f);
			}
		}
		
		Vector3 buttonLocation = new Vector3(panelWidth, edgeMargin, -0.2f);
		foreach(ButtonBase but in buttons)
		{
			// Buttons are laid right to left from the right edge. When a row runs past x = 0,
			// layout wraps one row up (+1.5).
			buttonLocation -= new Vector3(but.Width + edgeMargin, 0f, 0f);
			if(buttonLocation.x < 0f) {
				buttonLocation = new Vector3(panelWidth - but.Width - edgeMargin, buttonLocation.y + 1.5f, -0.2f);
			}
			
			but.transform.localPosition = buttonLocation;
		}
		
		// The background is never narrower than 3 units.
		panelWidth = Mathf.Max(3f, panelWidth);
		
        SetBackground(bodySpriteBorder, bodySpriteName, bodySpriteUVs, panelWidth, panelHeight);
		
		backGround.gameObject.AddComponent(typeof(BoxCollider));
		
		SpeechBubbleAttach attacher = (SpeechBubbleAttach)(backGround.gameObject.AddComponent(typeof(SpeechBubbleAttach)));
		attacher.Bubble = this;
		
		// SetDestination reads Width and Height, so it stays after SetBackground has been given
		// this refresh's size.
		SetDestination();
		
		// Add the anchor sprite to the panel.
		if(anchorSprite != null)
			anchorSprite.Destroy();
		
        // SetDestination leaves -1 only when the alignment is none of up, down, left or right.
        // Then the named sprite with the flipped UVs is used.
        if (anchorSpriteNumber >= 0)
        {
            // The low ten bits carry the arrow index (0 to 7 from SetDestination plus the type's
            // offset), so the sum must stay below 1024 or it spills into the 35 part. Example:
            // game_event, down, right half gives 3 + 8 = 11, so the number is 35851.
            anchorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber((35 * 1024) | (anchorSpriteNumber + anchorSpriteNumberOffset), 1f, 1f);
        }
        else
        {
            anchorSprite = SpriteLoader.GetSpriteLoader().CreateSprite(anchorSpriteName_Final, anchorUVs, 1f, 1f);
        }
		
		transform.position = DDGameObject.NormalisePixels(destination); // Normalise to pixels
		
		AddChild(anchorSprite);
		anchorSprite.transform.localPosition = anchorDestination;
		
		// The dismiss text is centred horizontally near the bottom edge.
		dismissText.transform.localPosition = new Vector3(Width/2f - (dismissText.Width/2f),
                0.3f + dismissText.Height, -0.2f);

        dismissText.NormalisePosition();
        msgText.NormalisePosition();
	}

    public void SetDestination()
    {
        float desX = anchor.x;
        float desY = anchor.y;

        float borderX = 20f;
        float borderY = 1f;

        float offset = bodyOffset;

        anchorSpriteName_Final = anchorSpriteName_UD;
        anchorSpriteNumber = -1;
        anchorUVs = new Vector4(0, 0, 30, 30);

        anchorDestination = new Vector3(offset, -offset, -1);

        // Up or down alignments
        if (bubbleAlignment == SpeechBubbleAlign.up || bubbleAlignment == SpeechBubbleAlign.down)
        {
            anchorSpriteNumber = 0;

            //Left or Right
            if (desX < borderX / 2)
            {
                // pointer is on the left of the screen

                desX -= offset;

                // check right edge
                if (desX + Width > borderX - borderY)
                {
                    // This is how far the bubble overruns x = 19. The bubble moves left by that
                    // much and the arrow moves right by the same amount, so it still points at the
                    // anchor. Example: desX 8 and Width 14.1 give a shift of 3.1.
                    float amountToMove = (desX + Width) - (borderX - borderY);
                    anchorDestination += new Vector3(amountToMove, 0, 0);
                    desX -= amountToMove;
                }

                anchorDestination -= new Vector3(anchorOffset.x, 0, 0);

                anchorSpriteNumber = 0;
            }
            else
            {
                // pointer is on right edge of screen

                desX = desX - Width + offset;
                anchorDestination = new Vector3(Width - offset - borderY, anchorDestination.y, anchorDestination.z);

                // check left edge
                if (desX < borderY)
                {
                    anchorDestination -= new Vector3(borderY - desX, 0, 0);
                    desX = borderY;
                }

                // Swapping the x and z UVs mirrors the arrow horizontally, so (0,0,30,30) becomes
                // (30,0,0,30). This only affects the named-sprite path.
                anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);
                anchorDestination += new Vector3(anchorOffset.x, 0, 0);

                anchorSpriteNumber = 1;
            }


            // Up or down
            if (bubbleAlignment == SpeechBubbleAlign.up)
            {
                desY += offset;

                anchorDestination -= new Vector3(0, anchorOffset.y, 0);

                // check top edge
                if (desY + Height > borderX - borderY)
                {
                    // Once clamped to the top, the arrow is parked at a fixed local y of 22
                    // instead of tracking the anchor.
                    desY = (borderX - Height - borderY);

                    anchorDestination = new Vector3(anchorDestination.x, 22f, anchorDestination.z);
                }
            }
            else if (bubbleAlignment == SpeechBubbleAlign.down)
            {
                desY = desY - Height - offset;
                // Swapping the y and w UVs mirrors the arrow vertically for bubbles that hang
                // below the anchor.
                anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);

                anchorDestination = new Vector3(anchorDestination.x, Height + anchorOffset.y, anchorDestination.z);

                // check bottom edge
                if (desY < borderY)
                {
                    desY = borderY;

                    anchorDestination = new Vector3(anchorDestination.x, -22f, anchorDestination.z);
                }

                // Arrow numbers are 0 and 1 for up (left half, right half), and 2 and 3 for down.
                anchorSpriteNumber += 2;
            }
        }


        // Left or right alignments
        if (bubbleAlignment == SpeechBubbleAlign.left || bubbleAlignment == SpeechBubbleAlign.right)
        {
            anchorSpriteName_Final = anchorSpriteName_LR;
            anchorDestination = new Vector3(-offset, offset, anchorDestination.z);
            // Side arrows start at 4. The lower half adds 1 and left adds 2, giving 4 to 7.
            anchorSpriteNumber = 4;

            // Top or bottom
            if (desY < borderX / 2)
            {
                desY -= offset;

                anchorDestination -= new Vector3(0, anchorOffset.x, 0);

                // check top edge
                if (desY + Height > borderX - borderY)
                {
                    anchorDestination += new Vector3(0, (desY + Height) - (borderX - borderY), 0);
                    desY = borderX - Height - borderY;
                }

                // This nudges the bubble up in 0.1 steps until desY is above 0, moving the arrow
                // down to match. Example: desY -0.25 takes 3 steps and ends near 0.05.
                while (desY <= 0)
                {
                    desY += 0.1f;
                    anchorDestination -= new Vector3(0, 0.1f, 0);
                }
            }
            else
            {
                desY = desY - Height + offset;
                anchorUVs = new Vector4(anchorUVs.x, anchorUVs.w, anchorUVs.z, anchorUVs.y);
                anchorDestination = new Vector3(anchorDestination.x, Height - (offset * 2f) + anchorOffset.x, anchorDestination.z);

                // check bottom edge
                if (desY < borderY)
                {
                    anchorDestination -= new Vector3(0, (borderY - (desY - Height)), 0);
                    desY = borderY;
                }

                // This is the same nudge downward, but the limit is the literal 20 rather than
                // borderX - borderY.
                while (desY + Height >= 20f)
                {
                    desY -= 0.1f;
                    anchorDestination += new Vector3(0, 0.1f, 0);
                }

                anchorSpriteNumber++;
            }

            // Left or right
            if (bubbleAlignment == SpeechBubbleAlign.right)
            {
                desX += offset;
                anchorDestination -= new Vector3(anchorOffset.y, 0, 0);

                // check right edge
                if (desX + Width > borderX - borderY)
                {
                    float amountToMove = desX + Width - (borderX - borderY);
                    anchorDestination = new Vector3(anchorDestination.x + amountToMove, 22f, anchorDestination.z);
                    desX -= amountToMove;
                }
            }
            else if (bubbleAlignment == SpeechBubbleAlign.left)
            {
                desX = desX - Width - offset;
                anchorDestination = new Vector3(Width + anchorOffset.y, anchorDestination.y, anchorDestination.z);
                anchorUVs = new Vector4(anchorUVs.z, anchorUVs.y, anchorUVs.x, anchorUVs.w);

                // check left edge
                if (desX < borderY)
                {
                    anchorDestination = new Vector3(anchorDestination.x, 22f, anchorDestination.z);
                    desX = borderY;
                }

                anchorSpriteNumber += 2;
            }
        }

        // Keeping the current z means the -15 depth set in PopulatePanel survives every refresh.
        destination = new Vector3(desX, desY, transform.position.z);

        if (bubbleType == SpeechBubbleType.none)
        {
            // Type none ignores the anchor and centres the bubble on (10,10). Example: Width 6 and
            // Height 4 give (7,8).
            destination = new Vector3(10f - Width / 2f, 10f - Height / 2f, transform.position.z );
        }
    }
	
	// Checks for a 'press N to continue' input
	public override void Update()
	{
		if(Visible)
		{
			// Clicks and Space are ignored while there are buttons. Otherwise they advance to the
			// next message or close on the last one.
			if(Input.GetMouseButtonUp(0) || Input.GetKeyUp(KeyCode.Space))
				if(buttons.Count == 0)
					if(messageIndex < messages.Count - 1)
						EventManager.AddEvent(new UIadvanceSpeechBubbleEvent(this));
					else
						EventManager.AddEvent(new UIClosePanelEvent(this));
			
		}
	}
	
	public static Vector2 ConvertGridPos(GridLevel _level, int _xPos, int _yPos)
	{
		// The +0.5 gives the centre of the grid cell. Example: cell (3,4) with the level at (1,2)
		// gives (4.5,6.5).
		return new Vector2(_xPos + 0.5f + _level.transform.position.x, _yPos + 0.5f + _level.transform.position.y);
	}
}
