using UnityEngine;

/// <summary>
/// One message of the piety log: an icon (sprite number given to the constructor) and a line of
/// text that subclasses set. New messages show in bold colour until the log has been seen.
/// </summary>
public class PietyEffectBase
{
    public const string BoldColour = "!#0.24,0.12,0#!";
    public const string PlainColour = "!#0.45,0.38,0.3#!";

    protected int spriteNum;
    protected string message;
    protected bool isNew;
    protected SpriteBase sprite;
    protected TextMeshBase text;

    public PietyEffectBase(int _spriteNum)
    {
        spriteNum = _spriteNum;
        message = string.Empty;
        isNew = true;
    }

    public int SpriteNum { get { return spriteNum; } }
    public bool IsNew { get { return isNew; } }

    public string Message
    {
        get { return message; }
        set
        {
            message = value;
            RefreshText();
        }
    }

    public SpriteBase GetSprite()
    {
        if (sprite == null)
            sprite = SpriteLoader.GetSpriteLoader().GetSpriteFromNumber(spriteNum, 0.6f, 0.6f);
        return sprite;
    }

    public TextMeshBase GetText(float _width)
    {
        if (text == null)
            text = TextMeshBase.CreateNew("fonts/DDCalli_15");
        text.Width = _width;
        RefreshText();
        return text;
    }

    public void ClearBold()
    {
        isNew = false;
        RefreshText();
    }

    public void ClearElements()
    {
        if (sprite != null)
        {
            sprite.Destroy();
            sprite = null;
        }
        if (text != null)
        {
            text.Destroy();
            text = null;
        }
    }

    protected void RefreshText()
    {
        if (text != null)
            text.Text = (isNew ? BoldColour : PlainColour) + message;
    }
}
