/*
 * Immunity that, when applied, strips every stack of CursedEffect from the player's effect
 * manager. Remove adds nothing beyond the base class.
 */
using System.Collections.Generic;


public class ImmuneCurseEffect_player : AppliedEffect
{
    public ImmuneCurseEffect_player(EffectManager _effectManager) :
        base(_effectManager)
    {
        Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneCurseEffect_player");
        ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneCurseEffect_player");
        spriteNum = 47123;
		borderStyle = 1;
    }

    public override void Apply()
    {
        base.Apply();

        if (GameManager.player != null)
        {
            // RemoveEffect may drop only one stack per call, so the call repeats until CheckEffect
            // reports the type gone. This acts on GameManager.player's manager, whichever manager
            // holds this effect.
            while (GameManager.player.Effects.CheckEffect(typeof(CursedEffect)) == true)
            {
                GameManager.player.Effects.RemoveEffect(typeof(CursedEffect));
            }
        }
    }

    public override void Remove()
    {
        base.Remove();
    }

}
