/*
 * WindowTooltip holds the data for a tooltip anchored to a sprite: the message, the anchor sprite,
 * an optional text mesh to mirror, which side to open on and the message width. WindowTooltipPanel
 * is a reusable panel. CreateNew must run first because ShowTooltip works on the children that
 * PopulatePanel creates. ShowTooltip copies the message, mirrors the anchor sprite into
 * windowSprite, then picks one of four layouts from leftAlign and whether textMesh is null. Hide
 * only moves the panel off screen, so the same panel can show the next tooltip.
 */
using UnityEngine;

public class WindowTooltip
{
	public string message;
	public SpriteBase sprite;
    public TextMeshBase textMesh;
    public bool leftAlign;
    public float width;

    /// <summary>
    /// The short form has no text mesh, opens on the right because leftAlign is false, and uses a
    /// width of 10.
    /// </summary>
    public WindowTooltip(string _message, SpriteBase _sprite)
    {
		message = _message;
		sprite = _sprite;
        textMesh = null;
        leftAlign = false;
        width = 10f;
	}

    public WindowTooltip(string _message, SpriteBase _sprite, bool _alignWithLeftEdge, TextMeshBase _textmesh, float _width = 10f)
    {
        message = _message;
        sprite = _sprite;
        textMesh = _textmesh;
        leftAlign = _alignWithLeftEdge;
        width = _width;
    }

}

public class WindowTooltipPanel : InfoPanelBase
{
    /// <summary>
    /// Horizontal and vertical padding between the panel edge and its contents.
    /// </summary>
    private const float xspacer = 0.4f;
    private const float yspacer = 0.15f;

    protected WindowTooltip tooltip;

	protected SpriteBase windowSprite;
	protected TextMeshBase messageText;
    protected TextMeshBase windowText;

    public static WindowTooltipPanel CreateNew() {
        WindowTooltipPanel panel = (new GameObject("Window Tooltip Panel")).AddComponent<WindowTooltipPanel>();
        panel.PopulatePanel();
        return panel;
    }

    protected override void PopulatePanel()
    {
        windowSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(1f, 1f, false);
        AddChild(windowSprite);
        messageText = TextMeshBase.CreateNew();
        AddChild(messageText);
        windowText = TextMeshBase.CreateNew();
        AddChild(windowText);
        Visible = true;
    }

    public void ShowTooltip(WindowTooltip _tooltip) {
		messageText.Width = _tooltip.width;
        tooltip = _tooltip;
        messageText.Text = _tooltip.message;
		// The existing sprite is recoloured in place only when the anchor has a sprite number
		// other than -1 and the same size. Otherwise it is destroyed and replaced by a clone of
		// the anchor at the anchor's size.
		if(tooltip.sprite.SpriteNumber != -1 && windowSprite.Width == tooltip.sprite.Width && windowSprite.Height == tooltip.sprite.Height) {
			windowSprite.ChangeSpriteTo(tooltip.sprite.SpriteNumber, tooltip.sprite.HueShift);
		} else {
			windowSprite.Destroy();
			windowSprite = SpriteLoader.GetSpriteLoader().CloneSprite(tooltip.sprite, tooltip.sprite.Width, tooltip.sprite.Height);
			AddChild(windowSprite);
		}


        // The left-align layouts grow the panel to the right of the sprite, and the right-align
        // layouts grow it to the left.
        if (_tooltip.leftAlign)
        {
            if (_tooltip.textMesh == null)
            {
                LeftAlignNoText();
            }
            else
            {
                windowText.Text = tooltip.textMesh.Text;
				windowText.Font = tooltip.textMesh.Font;
                LeftAlignWithText();
            }
        }
        else
        {
            if (_tooltip.textMesh == null)
            {
                RightAlignNoText();
            }
            else
            {
                windowText.Text = tooltip.textMesh.Text;
				windowText.Font = tooltip.textMesh.Font;
                RightAlignWithText();
            }
        }
    }

    /// <summary>
    /// The panel starts 0.4 left of the sprite, with the message to the sprite's right, and is
    /// centred vertically on the sprite. With a message 10 wide and a sprite 1 wide, the width is
    /// 0.4 + 10 + 1 + 0.8 = 12.2. The height is 0.3 plus the taller of the message and the sprite.
    /// </summary>
    private void LeftAlignNoText()
    {
        float width = 0.4f + messageText.Width + windowSprite.Width + 0.8f;
        float height = yspacer + 0.15f + Mathf.Max(messageText.Height, tooltip.sprite.Height);

        transform.position = new Vector3(tooltip.sprite.Position.x - 0.4f, tooltip.sprite.Position.y + tooltip.sprite.Height * 0.5f - height * 0.5f, -5f);
        windowSprite.transform.position = new Vector3(tooltip.sprite.Position.x, tooltip.sprite.Position.y, -5.1f);
        // Without a text mesh, the mirrored text is moved away so text from an earlier tooltip
        // does not show.
        windowText.MoveOffScreen();
        messageText.transform.position = new Vector3(tooltip.sprite.Position.x + tooltip.sprite.Width + 0.4f, tooltip.sprite.Position.y + tooltip.sprite.Height * 0.5f + messageText.Height * 0.5f, -5.1f);
        // Every layout uses the same background region at 0.8 alpha.
        SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), width, height);
        (backGround as SpriteBase).SetColor(new Color(1f, 1f, 1f, 0.8f), 0f);
    }

    /// <summary>
    /// The panel's origin is placed below the sprite with room for the message, which sits yspacer
    /// under the sprite's position. The width covers the wider of the message and the span from the
    /// sprite's left edge to the text mesh's right edge, plus 0.8.
    /// </summary>
    private void LeftAlignWithText() {
        transform.position = new Vector3(tooltip.sprite.Position.x - xspacer, tooltip.sprite.Position.y - 0.3f - messageText.Height, -5f);
        windowSprite.transform.position = new Vector3(tooltip.sprite.Position.x, tooltip.sprite.Position.y, -5.1f);
        float width = 0.4f + 0.4f + Mathf.Max(messageText.Width, tooltip.textMesh.transform.position.x + tooltip.textMesh.Width - tooltip.sprite.transform.position.x);
        float height = yspacer + 0.3f + Mathf.Max(windowText.Height, windowSprite.Height) + messageText.Height;
        windowText.transform.position = new Vector3(tooltip.textMesh.Position.x, tooltip.textMesh.Position.y, -5.1f);
        messageText.transform.position = windowSprite.transform.position + new Vector3(0f, -yspacer);
        SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), width, height);
        (backGround as SpriteBase).SetColor(new Color(1f, 1f, 1f, 0.8f), 0f);
    }

    /// <summary>
    /// The panel's left edge is placed the message width plus 0.8 to the left of the sprite. The
    /// message starts xspacer inside it, and both are centred vertically on the sprite.
    /// </summary>
    private void RightAlignNoText()
    {
        float width = 0.4f + messageText.Width + windowSprite.Width + 0.8f;
        float height = yspacer + 0.15f + Mathf.Max(messageText.Height, tooltip.sprite.Height);

        transform.position = new Vector3(tooltip.sprite.Position.x - messageText.Width - 0.8f, tooltip.sprite.Position.y + tooltip.sprite.Height * 0.5f - height * 0.5f, -5f);
        windowSprite.transform.position = new Vector3(tooltip.sprite.Position.x, tooltip.sprite.Position.y, -5.1f);
        windowText.MoveOffScreen();
        messageText.transform.position = new Vector3(transform.position.x + xspacer, tooltip.sprite.Position.y + tooltip.sprite.Height * 0.5f + messageText.Height * 0.5f, -5.1f);
        SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), width, height);
        (backGround as SpriteBase).SetColor(new Color(1f, 1f, 1f, 0.8f), 0f);
    }

    /// <summary>
    /// Same placement as RightAlignNoText, plus a copy of the text mesh at its own position. The
    /// width adds the text mesh's width and a 2 padding.
    /// </summary>
    private void RightAlignWithText()
    {
        float width = 2f + messageText.Width + windowSprite.Width + windowText.Width;
        float height = yspacer + 0.15f + Mathf.Max(messageText.Height, tooltip.sprite.Height);
        transform.position = new Vector3(tooltip.sprite.Position.x - messageText.Width - 0.8f, tooltip.sprite.Position.y + tooltip.sprite.Height * 0.5f - height * 0.5f, -5f);
        windowSprite.transform.position = new Vector3(tooltip.sprite.Position.x, tooltip.sprite.Position.y, -5.1f);
        windowText.transform.position = new Vector3(tooltip.textMesh.Position.x, tooltip.textMesh.Position.y, -5.1f);
        messageText.transform.position = new Vector3(transform.position.x + xspacer, tooltip.sprite.Position.y + tooltip.sprite.Height * 0.5f + messageText.Height * 0.5f, -5.1f);
        SetBackground(3, "textures/UI/panels/basePanel", new Vector4(0f, 0f, 32f, 32f), width, height);
        (backGround as SpriteBase).SetColor(new Color(1f, 1f, 1f, 0.8f), 0f);
        (backGround as SpriteBase).transform.localPosition = Vector3.zero;
    }

    /// <summary>
    /// Moves the panel off screen without destroying it, so ShowTooltip can reuse it.
    /// </summary>
    public void Hide() {
        MoveOffScreen();
    }
}
