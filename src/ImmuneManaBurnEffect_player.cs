/*
 * Effect with localized texts and border style 1 whose Apply and Remove simply call the base
 * versions. It uses the same sprite number as ImmuneManaBurnEffect_once and differs only in its
 * text keys.
 */
using System.Collections.Generic;


public class ImmuneManaBurnEffect_player : AppliedEffect
{
    public ImmuneManaBurnEffect_player(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneManaBurnEffect_player");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneManaBurnEffect_player");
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
