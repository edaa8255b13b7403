/*
 * Display effect with localized texts, a sprite number and border style 1. Its Apply and Remove
 * overrides only call the base versions, so its behaviour is entirely the base class's.
 */
using System.Collections.Generic;


public class ImmuneDeathGazeEffect_player : AppliedEffect
{
    public ImmuneDeathGazeEffect_player(EffectManager _effectManager) :
		base(_effectManager)
	{
		Description = TextManager.getTextManager().GetText("EffectDescription_ImmuneDeathGazeEffect_player");
		ShortDescription = TextManager.getTextManager().GetText("EffectShortDescription_ImmuneDeathGazeEffect_player");
		spriteNum = 47114;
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
