/*
 * Builds free-standing speech bubbles: a body sprite sized to the message, an optional image and
 * dismiss line, and a pointer sprite aimed at an anchor point. CreateNew stores the inputs.
 * PopulatePanel creates the text children and picks a side when the alignment is none.
 * RefreshPanel chooses sprite names and offsets by bubble type, sizes the body, then calls
 * SetDestination. SetDestination keeps the body inside a 25-unit square with a 1-unit margin and
 * shifts the pointer to compensate. Setting MaxTextWidth or ShowDismissText reruns RefreshPanel.
 * SpeechBubbleAttach only holds a bubble reference; its Unity handlers are empty.
 */
using UnityEngine;

public class SpeechBubbleAttach : MonoBehaviour
{
	private SpeechBubblePanel bubble;

	public SpeechBubblePanel Bubble
	{
		get
		{
			return this.bubble;
		}
		set
		{
			this.bubble = value;
		}
	}

	private void Awake()
	{
	}

	private void Update()
	{
	}

	private void OnMouseDown()
	{
	}

	private void OnMouseOver()
	{
	}

	private void OnMouseExit()
	{
	}

	private void OnMouseUp()
	{
	}
}

public class SpeechBubbleGraphicPanel : InfoPanelBase
{
	public Vector2 anchor;

	public Vector2 anchorOffset;

	public SpriteBase anchorSprite;

	public string anchorSpriteName_Final;

	public string anchorSpriteName_LR;

	public string anchorSpriteName_UD;

	public string bodySpriteName;

	public int bodySpriteBorder;

	public int anchorSpriteNumber;

	public int anchorSpriteNumberOffset;

	public SpeechBubbleAlign bubbleAlignment;

	public SpeechBubbleType bubbleType;

	public float bodyOffset;

	private Vector3 destination;

	private Vector3 anchorDestination;

	private Vector4 anchorUVs;

	private Vector4 bodySpriteUVs;

	public bool showDismissText;

	public TextMeshBase msgText;

	public TextMeshBase dismissText;

	public SpriteBase image;

	public ImageAlign imageAlignment;

	protected float textWidth;

	/// <summary>
	/// Padding between the background edge and the text or image, and also the gap between image
	/// and text.
	/// </summary>
	protected float edgeMargin = 0.55f;

	public string message;

	/// <summary>
	/// The setter refreshes at once so the message is rewrapped at the new width. It relies on
	/// PopulatePanel having created msgText.
	/// </summary>
	public float MaxTextWidth
	{
		set
		{
			this.textWidth = value;
			this.RefreshPanel();
		}
	}

	public bool ShowDismissText
	{
		get
		{
			return this.showDismissText;
		}
		set
		{
			this.showDismissText = value;
			this.RefreshPanel();
		}
	}

	protected override void SetupDDGameObject()
	{
		base.SetupDDGameObject();
		// Bubbles are never removed automatically, unlike the shop and signpost panels, which go
		// on a move event.
		this.RemoveOn = RemoveOnEnum.Never;
	}

	public static SpeechBubbleGraphicPanel CreateNew(string _message, SpriteBase _image, ImageAlign _alignment, Vector2 _anchor, SpeechBubbleAlign _bubbleAlign, SpeechBubbleType _bubbleType)
	{
		GameObject target = new GameObject();
		SpeechBubbleGraphicPanel speechBubbleGraphicPanel = (SpeechBubbleGraphicPanel)target.AddComponent(typeof(SpeechBubbleGraphicPanel));
		speechBubbleGraphicPanel.message = _message;
		speechBubbleGraphicPanel.image = _image;
		speechBubbleGraphicPanel.imageAlignment = _alignment;
		speechBubbleGraphicPanel.anchor = _anchor;
		speechBubbleGraphicPanel.TextDefaultColor = Color.black;
		// The default wrap width is 13. Automatic alignment treats any width below 8 as a narrow
		// bubble and places it to the right.
		speechBubbleGraphicPanel.textWidth = 13f;
		speechBubbleGraphicPanel.bubbleAlignment = _bubbleAlign;
		speechBubbleGraphicPanel.bubbleType = _bubbleType;
		// Order matters. PopulatePanel needs image, anchor, textWidth and bubbleAlignment already
		// set, and RefreshPanel needs the text children that PopulatePanel creates.
		speechBubbleGraphicPanel.PopulatePanel();
		speechBubbleGraphicPanel.RefreshPanel();
		speechBubbleGraphicPanel.Visible = true;
		speechBubbleGraphicPanel.name = "SpeechBubbleGraphicPanel";
		return speechBubbleGraphicPanel;
	}

	protected override void PopulatePanel()
	{
		base.PopulatePanel();
		// The z of -15 lasts, because SetDestination keeps the current z when it computes the
		// destination.
		base.transform.position = new Vector3(5.5f, 4f, -15f);
		this.msgText = TextMeshBase.CreateNew();
		this.msgText.DefaultColor = this.TextDefaultColor;
		base.AddChild(this.msgText);
		this.msgText.transform.localPosition = new Vector3(this.edgeMargin, 0.45f, -2f);
		this.dismissText = TextMeshBase.CreateNew("fonts/Harmony");
		this.dismissText.DefaultColor = new Color(0f, 0f, 0f, 0.5f);
		base.AddChild(this.dismissText);
		if (this.image != null)
		{
			base.AddChild(this.image);
		}
		// Later checks override earlier ones. For example, anchor (0.5, 12) with width 13 goes up,
		// then down because y > 10, then right because x < 1. An anchor with x > 24 always ends up
		// left.
		if (this.bubbleAlignment == SpeechBubbleAlign.none)
		{
			this.bubbleAlignment = SpeechBubbleAlign.up;
			if (this.anchor.y > 10f)
			{
				this.bubbleAlignment = SpeechBubbleAlign.down;
			}
			if (this.anchor.x < 1f || this.textWidth < 8f)
			{
				this.bubbleAlignment = SpeechBubbleAlign.right;
			}
			if (this.anchor.x > 24f)
			{
				this.bubbleAlignment = SpeechBubbleAlign.left;
			}
		}
		EventManager.AddEvent(new UIRegisterPopupPanelEvent(this, 0.3f));
	}

	public override void RefreshPanel()
	{
		base.RefreshPanel();
		// game_event uses arrow sprites and a pointer-number offset of 8. speech and none use
		// point sprites, and none also gets anchorOffset (100, 100) and bodyOffset 0. Any other
		// type keeps the values already in these fields.
		SpeechBubbleType speechBubbleType = this.bubbleType;
		if (speechBubbleType != SpeechBubbleType.game_event)
		{
			if (speechBubbleType != SpeechBubbleType.speech)
			{
				if (speechBubbleType == SpeechBubbleType.none)
				{
					this.anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
					this.anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
					this.anchorOffset = new Vector2(100f, 100f);
					this.anchorSpriteNumberOffset = 0;
					this.bodySpriteName = "textures/UI/panels/speechBubble";
					this.bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
					this.bodySpriteBorder = 12;
					this.bodyOffset = 0f;
				}
			}
			else
			{
				this.anchorSpriteName_UD = "textures/UI/panels/speechBubblePoint";
				this.anchorSpriteName_LR = "textures/UI/panels/speechBubblePoint_s";
				this.anchorOffset = new Vector2(0f, -0.26666668f);
				this.anchorSpriteNumberOffset = 0;
				this.bodySpriteName = "textures/UI/panels/speechBubble";
				this.bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
				this.bodySpriteBorder = 12;
				this.bodyOffset = 1f;
			}
		}
		else
		{
			this.anchorSpriteName_UD = "textures/UI/panels/speechBubbleArrow";
			this.anchorSpriteName_LR = "textures/UI/panels/speechBubbleArrow_s";
			this.anchorOffset = new Vector2(0f, -0.26666668f);
			this.anchorSpriteNumberOffset = 8;
			this.bodySpriteName = "textures/UI/panels/speechBubble";
			this.bodySpriteUVs = new Vector4(0f, 0f, 32f, 32f);
			this.bodySpriteBorder = 12;
			this.bodyOffset = 1f;
		}
		this.msgText.Width = this.textWidth;
		this.msgText.Text = this.message;
		// The size is read after Text is set, because the height depends on how the message wraps.
		Vector3 textSize = new Vector3(this.msgText.Width, this.msgText.Height, 0f);
		float dismissSpace = 0f;
		if (this.showDismissText)
		{
			this.dismissText.Text = ((!Controls.TouchMode) ? this.textManager.GetText("System_ClickContinue") : this.textManager.GetText("System_TapContinue"));
			dismissSpace = 0.2f;
		}
		else
		{
			this.dismissText.Text = string.Empty;
		}
		// For example, text 13 by 2 gives a panel 14.1 by 3.1, or 3.3 high when the dismiss line
		// is shown.
		float panelWidth = textSize.x + this.edgeMargin * 2f;
		float panelHeight = textSize.y + this.edgeMargin * 2f + dismissSpace;
		// The text starts one margin in from the left and one margin below the panel's top edge.
		this.msgText.transform.localPosition = new Vector3(this.edgeMargin, panelHeight - this.edgeMargin, -0.2f);
		if (this.image != null)
		{
			// With the 14.1 by 3.1 example and a 2 by 4 image, the width becomes 14.1 + 2 + 0.55 =
			// 16.65 and the height becomes max(3.1, 5.1) = 5.1.
			panelWidth += this.image.Width + this.edgeMargin;
			panelHeight = Mathf.Max(panelHeight, this.image.Height + this.edgeMargin * 2f);
			if (this.imageAlignment == ImageAlign.left)
			{
				this.image.transform.localPosition = new Vector3(this.edgeMargin, panelHeight - this.edgeMargin - this.image.Height, -0.2f);
				// The text moves right by the image width plus a margin and lines up with the
				// image's top. Adding -0.2 to the image's z gives the text a z of -0.4.
				this.msgText.transform.localPosition = this.image.transform.localPosition + new Vector3(this.image.Width + this.edgeMargin, this.image.Height, -0.2f);
			}
			// Any other ImageAlign value leaves the image's position unchanged.
			if (this.imageAlignment == ImageAlign.right)
			{
				this.msgText.transform.localPosition = new Vector3(this.edgeMargin, panelHeight - this.edgeMargin, -0.2f);
				this.image.transform.localPosition = new Vector3(panelWidth - this.image.Width - this.edgeMargin, panelHeight - this.edgeMargin - this.image.Height, -0.2f);
			}
		}
		// The body is never narrower than 3 units.
		panelWidth = Mathf.Max(3f, panelWidth);
		this.SetBackground(this.bodySpriteBorder, this.bodySpriteName, this.bodySpriteUVs, panelWidth, panelHeight);
		// SetDestination must run after SetBackground, because it reads Width and Height from the
		// resized panel.
		this.SetDestination();
		if (this.anchorSprite != null)
		{
			// The previous pointer is destroyed before a new one is made, so each refresh leaves a
			// single pointer child.
			this.anchorSprite.Destroy();
		}
		// For the four resolved alignments, SetDestination always sets a number: 0 to 3 for up and
		// down, 4 to 7 for left and right. The named sprite cut by anchorUVs is used only when it
		// leaves -1. Because + binds tighter than |, the offset is added before the OR.
		if (this.anchorSpriteNumber >= 0)
		{
			this.anchorSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(35840 | this.anchorSpriteNumber + this.anchorSpriteNumberOffset, 1f, 1f);
		}
		else
		{
			this.anchorSprite = SpriteLoader.GetSpriteLoader().CreateSprite(this.anchorSpriteName_Final, this.anchorUVs, 1f, 1f);
		}
		// The panel is moved before the pointer is attached, and the pointer is then placed in
		// panel-local coordinates.
		base.transform.position = this.destination;
		base.AddChild(this.anchorSprite);
		this.anchorSprite.transform.localPosition = this.anchorDestination;
		// The dismiss line is centred horizontally near the bottom edge.
		this.dismissText.transform.localPosition = new Vector3(this.Width / 2f - this.dismissText.Width / 2f, 0.3f + this.dismissText.Height, -0.2f);
		this.dismissText.NormalisePosition();
		this.msgText.NormalisePosition();
	}

	public void SetDestination()
	{
		// x and y start at the anchor and end as the body's lower-left corner in screen units.
		float x = this.anchor.x;
		float y = this.anchor.y;
		float screenSize = 25f;
		float screenMargin = 1f;
		float offset = this.bodyOffset;
		this.anchorSpriteName_Final = this.anchorSpriteName_UD;
		this.anchorSpriteNumber = -1;
		this.anchorUVs = new Vector4(0f, 0f, 30f, 30f);
		// The default pointer sits offset units right of and below the body's origin, with z -1 in
		// front of it.
		this.anchorDestination = new Vector3(offset, -offset, -1f);
		if (this.bubbleAlignment == SpeechBubbleAlign.up || this.bubbleAlignment == SpeechBubbleAlign.down)
		{
			this.anchorSpriteNumber = 0;
			// In the left half of the screen the body extends right from the anchor. For example,
			// with x 10, offset 1 and Width 16, x becomes 9. The right edge would be 25, past 24,
			// so x becomes 8 and the pointer moves right by 1 to local x 2, which is world x 10,
			// still under the anchor.
			if (x < screenSize / 2f)
			{
				x -= offset;
				if (x + this.Width > screenSize - screenMargin)
				{
					float overflow = x + this.Width - (screenSize - screenMargin);
					this.anchorDestination = new Vector3(this.anchorDestination.x + overflow, this.anchorDestination.y, this.anchorDestination.z);
					x -= overflow;
				}
				this.anchorDestination = new Vector3(this.anchorDestination.x - this.anchorOffset.x, this.anchorDestination.y, this.anchorDestination.z);
				this.anchorSpriteNumber = 0;
			}
			else
			{
				// In the right half the body ends at the anchor, and the pointer goes near the
				// right edge. Swapping the x and z UVs mirrors the pointer horizontally.
				x = x - this.Width + offset;
				this.anchorDestination = new Vector3(this.Width - offset - screenMargin, this.anchorDestination.y, this.anchorDestination.z);
				if (x < screenMargin)
				{
					this.anchorDestination = new Vector3(this.anchorDestination.x - (screenMargin - x), this.anchorDestination.y, this.anchorDestination.z);
					x = screenMargin;
				}
				this.anchorUVs = new Vector4(this.anchorUVs.z, this.anchorUVs.y, this.anchorUVs.x, this.anchorUVs.w);
				this.anchorDestination = new Vector3(this.anchorDestination.x + this.anchorOffset.x, this.anchorDestination.y, this.anchorDestination.z);
				this.anchorSpriteNumber = 1;
			}
			// For up, the body sits above the anchor. If its top passes 24, the body is pulled
			// down and the pointer's local y is set to 22.
			if (this.bubbleAlignment == SpeechBubbleAlign.up)
			{
				y += offset;
				this.anchorDestination = new Vector3(this.anchorDestination.x, this.anchorDestination.y - this.anchorOffset.y, this.anchorDestination.z);
				if (y + this.Height > screenSize - screenMargin)
				{
					y = screenSize - this.Height - screenMargin;
					this.anchorDestination = new Vector3(this.anchorDestination.x, 22f, this.anchorDestination.z);
				}
			}
			else if (this.bubbleAlignment == SpeechBubbleAlign.down)
			{
				// For down, the body hangs below the anchor, and the pointer moves to the top edge
				// and is flipped vertically by swapping the y and w UVs. Its number rises by 2.
				y = y - this.Height - offset;
				this.anchorUVs = new Vector4(this.anchorUVs.x, this.anchorUVs.w, this.anchorUVs.z, this.anchorUVs.y);
				this.anchorDestination = new Vector3(this.anchorDestination.x, this.Height + this.anchorOffset.y, this.anchorDestination.z);
				if (y < screenMargin)
				{
					y = screenMargin;
					this.anchorDestination = new Vector3(this.anchorDestination.x, -22f, this.anchorDestination.z);
				}
				this.anchorSpriteNumber += 2;
			}
		}
		// For left and right, the logic mirrors the up and down case on the other axis, using the
		// side pointer sprites and numbers 4 to 7.
		if (this.bubbleAlignment == SpeechBubbleAlign.left || this.bubbleAlignment == SpeechBubbleAlign.right)
		{
			this.anchorSpriteName_Final = this.anchorSpriteName_LR;
			this.anchorDestination = new Vector3(-offset, offset, this.anchorDestination.z);
			this.anchorSpriteNumber = 4;
			if (y < screenSize / 2f)
			{
				y -= offset;
				this.anchorDestination = new Vector3(this.anchorDestination.x, this.anchorDestination.y - this.anchorOffset.x, this.anchorDestination.z);
				if (y + this.Height > screenSize - screenMargin)
				{
					this.anchorDestination = new Vector3(this.anchorDestination.x, this.anchorDestination.y + (y + this.Height - (screenSize - screenMargin)), this.anchorDestination.z);
					y = screenSize - this.Height - screenMargin;
				}
			}
			else
			{
				y = y - this.Height + offset;
				this.anchorUVs = new Vector4(this.anchorUVs.x, this.anchorUVs.w, this.anchorUVs.z, this.anchorUVs.y);
				this.anchorDestination = new Vector3(this.anchorDestination.x, this.Height - offset * 2f + this.anchorOffset.x, this.anchorDestination.z);
				if (y < screenMargin)
				{
					this.anchorDestination = new Vector3(this.anchorDestination.x, this.anchorDestination.y - (screenMargin - (y - this.Height)), this.anchorDestination.z);
					y = screenMargin;
				}
				this.anchorSpriteNumber++;
			}
			if (this.bubbleAlignment == SpeechBubbleAlign.right)
			{
				x += offset;
				this.anchorDestination = new Vector3(this.anchorDestination.x - this.anchorOffset.y, this.anchorDestination.y, this.anchorDestination.z);
				if (x + this.Width > screenSize - screenMargin)
				{
					float overflow = x + this.Width - (screenSize - screenMargin);
					this.anchorDestination = new Vector3(this.anchorDestination.x + overflow, 22f, this.anchorDestination.z);
					x -= overflow;
				}
			}
			else if (this.bubbleAlignment == SpeechBubbleAlign.left)
			{
				x = x - this.Width - offset;
				this.anchorDestination = new Vector3(this.Width + this.anchorOffset.y, this.anchorDestination.y, this.anchorDestination.z);
				this.anchorUVs = new Vector4(this.anchorUVs.z, this.anchorUVs.y, this.anchorUVs.x, this.anchorUVs.w);
				if (x < screenMargin)
				{
					this.anchorDestination = new Vector3(this.anchorDestination.x, 22f, this.anchorDestination.z);
					x = screenMargin;
				}
				this.anchorSpriteNumber += 2;
			}
		}
		// The current z is kept, so the depth set in PopulatePanel lasts.
		this.destination = new Vector3(x, y, base.transform.position.z);
		if (this.bubbleType == SpeechBubbleType.none)
		{
			// The none type ignores the anchor and centres the body on (10, 10). For example, a
			// 14.1 by 3.1 body goes to (2.95, 8.45).
			this.destination = new Vector3(10f - this.Width / 2f, 10f - this.Height / 2f, base.transform.position.z);
		}
	}
}
