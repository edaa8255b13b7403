/// <summary>
/// Placeholder effect with fixed English texts instead of localized ones, plus its own sprite.
/// </summary>
public class EmptyEffect : AppliedEffect
{

    public EmptyEffect(EffectManager _effectManager) :
        base(_effectManager)
    {
        ShortDescription = "None";
        Description = "No active effects";
        spriteNum = 47238;
		borderStyle = 1;
    }

}
