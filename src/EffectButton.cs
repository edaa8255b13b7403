/*
 * Builds a small square button that shows one applied effect: a fixed background, an optional
 * border frame, an icon and a corner label drawn three times to form a drop shadow. The
 * parameterless factory creates every child sprite and text object. SetEffect then changes sprite
 * frames, tooltip text and label contents on those existing objects, so it can only be called on a
 * button made by CreateNew. Calling SetEffect again reuses the same children rather than adding
 * new ones.
 */
using UnityEngine;

public class EffectButton : ButtonBase
{
    private SpriteBase backgroundSprite;

    private SpriteBase borderSprite;

    private SpriteBase iconSprite;

    private TextMeshBase cornerText;

    private TextMeshBase cornerTextShadow1;

    private TextMeshBase cornerTextShadow2;

    public EffectButton()
    {
    }

    public SpriteBase IconSprite
    {
        get
        {
            return this.iconSprite;
        }
    }

    /// <summary>
    /// Builds the empty button first, because SetEffect writes into the border, icon and text
    /// children that only the parameterless factory creates.
    /// </summary>
    public static EffectButton CreateNew(AppliedEffect _effect)
    {
        EffectButton effectButton = EffectButton.CreateNew();
        effectButton.SetEffect(_effect);
        return effectButton;
    }

    public static EffectButton CreateNew()
    {
        // Side length shared by every sprite and by the button's own Width and Height, so the
        // collider and the corner label layout both follow from this one value.
        float size = 0.666666687f;
        EffectButton effectButton = (new GameObject("Effect Button")).AddComponent<EffectButton>();
        effectButton.normalSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(47104, size, size);
        effectButton.AddChild(effectButton.normalSprite);
        // The hover, pressed and disabled slots are filled with blank sprites of the same size
        // rather than distinct art.
        effectButton.mouseOverSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(size, size, false);
        effectButton.AddChild(effectButton.mouseOverSprite);
        effectButton.clickedSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(size, size, false);
        effectButton.AddChild(effectButton.clickedSprite);
        effectButton.disabledSprite = SpriteLoader.GetSpriteLoader().CreateBlankSprite(size, size, false);
        effectButton.AddChild(effectButton.disabledSprite);
        effectButton.SpriteSwitchesEnabled = false;
        effectButton.enableTooltip = false;
        effectButton.currentSprite = effectButton.normalSprite;
        effectButton.currentSprite.Visible = true;
        effectButton.Width = size;
        effectButton.Height = size;
        effectButton.buttonAttachment = effectButton.gameObject.AddComponent<ButtonAttach>();
        // The box is sized to the full sprite bounds (twice the extents), and its center is moved
        // by the extents. It therefore spans from the local origin to the sprite's opposite corner
        // instead of being centered on the origin.
        BoxCollider boxCollider = effectButton.gameObject.AddComponent<BoxCollider>();
        boxCollider.size = effectButton.currentSprite.renderer.bounds.extents * 2f;
        boxCollider.center = boxCollider.center + effectButton.currentSprite.renderer.bounds.extents;
        effectButton.buttonAttachment.Button = effectButton;
        effectButton.currentSprite.transform.localPosition = new Vector3(0f, 0f, 0f);
        effectButton.Color = effectButton.color;
        // The border sits at z -0.002 and the icon at -0.001. The three labels are parented to the
        // icon, so the z values SetEffect gives them are relative to the icon.
        effectButton.borderSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(47105, size, size);
        effectButton.AddChild(effectButton.borderSprite);
        effectButton.borderSprite.transform.localPosition = new Vector3(0f, 0f, -0.002f);
        effectButton.iconSprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(47105, size, size);
        effectButton.AddChild(effectButton.iconSprite);
        effectButton.iconSprite.transform.localPosition = new Vector3(0f, 0f, -0.001f);
        // Three labels on the icon: one white and two black copies that SetEffect offsets slightly
        // to form a shadow.
        effectButton.cornerText = TextMeshBase.CreateNew("fonts/Arial 16");
        effectButton.iconSprite.AddChild(effectButton.cornerText);
        effectButton.cornerText.DefaultColor = Color.white;
        effectButton.cornerTextShadow1 = TextMeshBase.CreateNew("fonts/Arial 16");
        effectButton.iconSprite.AddChild(effectButton.cornerTextShadow1);
        effectButton.cornerTextShadow1.DefaultColor = Color.black;
        effectButton.cornerTextShadow2 = TextMeshBase.CreateNew("fonts/Arial 16");
        effectButton.iconSprite.AddChild(effectButton.cornerTextShadow2);
        effectButton.cornerTextShadow2.DefaultColor = Color.black;
        return effectButton;
    }

    /// <summary>
    /// Rewrites the existing children for a new effect and creates nothing, so it can be called
    /// repeatedly on one button.
    /// </summary>
    public void SetEffect(AppliedEffect _effect)
    {
        // A BorderStyle of -1 or lower hides the border. Any other value is ORed into the base
        // frame number, so style 2 selects frame 47104 | 2 = 47106.
        if (_effect.BorderStyle <= -1)
        {
            this.borderSprite.Visible = false;
        }
        else
        {
            this.borderSprite.ChangeSpriteTo(47104 | _effect.BorderStyle, 0f);
            this.borderSprite.Visible = true;
        }
        this.iconSprite.ChangeSpriteTo(_effect.SpriteNum, 0f);
        this.ToolTip = _effect.Description;
        // Null or empty corner text hides all three labels. Otherwise each label gets the same
        // string and is repositioned from its measured size.
        if (!string.IsNullOrEmpty(_effect.CornerText))
        {
            this.cornerText.Text = _effect.CornerText;
            this.cornerTextShadow1.Text = _effect.CornerText;
            this.cornerTextShadow2.Text = _effect.CornerText;
            // This is the space left after the label, used to pin it to the sprite's far corner.
            // With a 0.667-wide sprite and a 0.2-wide label, width is 0.467 and the white label
            // lands at x 0.433.
            float width = this.normalSprite.Width - this.cornerText.Width;
            float height = this.normalSprite.Height - this.cornerText.Height;
            this.cornerText.transform.localPosition = new Vector3(width - 0.033333335f, height - 0.1f, -0.0017f);
            // Each shadow is moved one 1/30 step further than the white label along one axis, the
            // first along x and the second along y. The white label has the most negative z of the
            // three.
            this.cornerTextShadow1.transform.localPosition = new Vector3(width - 0.06666667f, height - 0.1f, -0.0016f);
            this.cornerTextShadow2.transform.localPosition = new Vector3(width - 0.033333335f, height - 0.06666667f, -0.0015f);
            this.cornerText.Visible = true;
            this.cornerTextShadow1.Visible = true;
            this.cornerTextShadow2.Visible = true;
        }
        else
        {
            this.cornerText.Visible = false;
            this.cornerTextShadow1.Visible = false;
            this.cornerTextShadow2.Visible = false;
        }
    }
}
