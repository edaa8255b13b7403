using System;
using UnityEngine;

/// <summary>
/// One effect held by an EffectManager, keyed by its type. effectCount is the number of stacks:
/// Apply and CombineEffect add one, Remove and SplitEffect take one off. The manager drops the
/// entry once EffectCount reaches zero. The icon and short text are built on first request and
/// kept until ClearElements.
/// </summary>
public class AppliedEffect
{
    protected EffectManager effectManager;
    protected int effectCount;
    protected int spriteNum;
    protected int borderStyle;
    protected bool showCodex;
    protected bool visible;
    protected string description;
    protected string shortDescription;
    protected string cornerText;
    public string codexDescription;
    public string codexShortDescription;

    protected SpriteBase sprite;
    protected TextMeshBase shortDescriptionText;
    protected TextMeshBase cornerTextMesh;

    // Icon size used for portraits; EffectManager lays icons out from the sprite's own size.
    protected const float iconSize = 0.45f;

    public AppliedEffect(EffectManager _effectManager)
    {
        effectManager = _effectManager;
        effectCount = 0;
        spriteNum = 0;
        borderStyle = -1;
        showCodex = true;
        visible = true;
        description = string.Empty;
        shortDescription = string.Empty;
        cornerText = string.Empty;
        codexDescription = string.Empty;
        codexShortDescription = string.Empty;
    }

    public string Description
    {
        get { return description; }
        set { description = value; }
    }

    public string ShortDescription
    {
        get { return shortDescription; }
        set
        {
            shortDescription = value;
            if (shortDescriptionText != null)
                shortDescriptionText.Text = value;
        }
    }

    public string CornerText
    {
        get { return cornerText; }
        set
        {
            cornerText = value;
            if (cornerTextMesh != null)
                cornerTextMesh.Text = (value == null) ? string.Empty : value;
        }
    }

    public int EffectCount
    {
        get { return effectCount; }
    }

    public bool Visible
    {
        get { return visible; }
        set { visible = value; }
    }

    public bool ShowCodex
    {
        get { return showCodex; }
    }

    public int SpriteNum
    {
        get { return spriteNum; }
    }

    public int BorderStyle
    {
        get { return borderStyle; }
    }

    /// <summary>
    /// Adds one stack.
    /// </summary>
    public virtual void Apply()
    {
        effectCount++;
    }

    /// <summary>
    /// Takes one stack off; the manager removes the entry when none is left.
    /// </summary>
    public virtual void Remove()
    {
        if (effectCount > 0)
            effectCount--;
    }

    /// <summary>
    /// Another instance of the same type was added to the manager: it counts as one more stack.
    /// </summary>
    public virtual void CombineEffect(AppliedEffect _effect)
    {
        effectCount++;
    }

    /// <summary>
    /// An instance merged earlier is taken out again: one stack less.
    /// </summary>
    public virtual void SplitEffect(AppliedEffect _effect)
    {
        if (effectCount > 0)
            effectCount--;
    }

    /// <summary>
    /// The icon with its border (none when borderStyle is below 0) and corner text. The same
    /// sprite is returned until ClearElements.
    /// </summary>
    public virtual SpriteBase GetSprite(bool _verbose)
    {
        if (sprite == null)
        {
            sprite = BuildSprite();
            cornerTextMesh = TextMeshBase.CreateNew("fonts/Arial 16");
            cornerTextMesh.DefaultColor = Color.white;
            cornerTextMesh.Text = (cornerText == null) ? string.Empty : cornerText;
            sprite.AddChild(cornerTextMesh);
            cornerTextMesh.transform.localPosition = new Vector3(iconSize * 0.55f, iconSize, -0.02f);
        }
        return sprite;
    }

    /// <summary>
    /// A new icon the caller owns (used for copies on a child manager's portrait).
    /// </summary>
    public virtual SpriteBase GetSpriteCopy(bool _verbose)
    {
        SpriteBase copy = BuildSprite();
        if (!string.IsNullOrEmpty(cornerText))
        {
            TextMeshBase copyText = TextMeshBase.CreateNew("fonts/Arial 16");
            copyText.DefaultColor = Color.white;
            copyText.Text = cornerText;
            copy.AddChild(copyText);
            copyText.transform.localPosition = new Vector3(iconSize * 0.55f, iconSize, -0.02f);
        }
        return copy;
    }

    public virtual TextMeshBase GetShortDescription()
    {
        if (shortDescriptionText == null)
        {
            shortDescriptionText = TextMeshBase.CreateNew("fonts/DDCalli_15");
            shortDescriptionText.Text = shortDescription;
        }
        return shortDescriptionText;
    }

    public virtual TextMeshBase GetShortDescriptionCopy()
    {
        TextMeshBase copy = TextMeshBase.CreateNew("fonts/DDCalli_15");
        copy.Text = shortDescription;
        return copy;
    }

    /// <summary>
    /// Destroys the icon and text built for a portrait; the next request builds them again.
    /// </summary>
    public virtual void ClearElements()
    {
        if (sprite != null)
        {
            sprite.Destroy();
            sprite = null;
            cornerTextMesh = null;
        }
        if (shortDescriptionText != null)
        {
            shortDescriptionText.Destroy();
            shortDescriptionText = null;
        }
    }

    protected SpriteBase BuildSprite()
    {
        SpriteBase icon = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNum, iconSize, iconSize);
        icon.Visible = true;
        if (borderStyle > -1)
        {
            // Same border numbering as EffectButton: the style is ORed into 47104.
            SpriteBase border = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(47104 | borderStyle, iconSize, iconSize);
            icon.AddChild(border);
            border.transform.localPosition = new Vector3(0f, 0f, -0.01f);
            border.Visible = true;
        }
        return icon;
    }
}
