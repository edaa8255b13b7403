/// <summary>
/// Boon display of worshipping the god; the sprite is the god's own worship icon.
/// </summary>
public class GodWorshipBoonEffect : AppliedEffect
{
    public GodWorshipBoonEffect(EffectManager _effectManager) :
        this(_effectManager, 52230)
    {
    }

    public GodWorshipBoonEffect(EffectManager _effectManager, int _spriteNum) :
        base(_effectManager)
    {
        showCodex = false;
        Description = TextManager.getTextManager().GetText("EffectDescription_GodWorshipBoonEffect");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_GodWorshipBoonEffect");
        spriteNum = _spriteNum;
        borderStyle = 1;
    }
}
