/*
 * Effect with localized texts and border style 1 whose Apply and Remove only defer to the base
 * class. It shares its sprite number with ImmuneManaBurnEffect_player, so only the text keys tell
 * the two apart.
 */
using System.Collections.Generic;


public class ImmuneManaBurnEffect_once : AppliedEffect
{
    public ImmuneManaBurnEffect_once(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneManaBurnEffect_once");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneManaBurnEffect_once");
        spriteNum = 47115;
		borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();
    }

    public override void Remove()
    {
        base.Remove();
    }

}
