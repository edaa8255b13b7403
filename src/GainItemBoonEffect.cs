using System;

/// <summary>
/// Boon display: the item the boon hands over, named by its text key and shown with its sprite.
/// </summary>
public class GainItemBoonEffect : AppliedEffect
{
    public string itemNameKey;

    public GainItemBoonEffect(EffectManager _effectManager) :
        this(_effectManager, string.Empty, 52285)
    {
    }

    public GainItemBoonEffect(EffectManager _effectManager, string _itemNameKey, int _spriteNum) :
        base(_effectManager)
    {
        showCodex = false;
        itemNameKey = _itemNameKey;
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_GainItemBoonEffect"), TextManager.getTextManager().GetText(itemNameKey));
        ShortDescription = TextManager.getTextManager().GetText(itemNameKey);
        spriteNum = _spriteNum;
        borderStyle = 1;
    }
}
