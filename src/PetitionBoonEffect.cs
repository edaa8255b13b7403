/// <summary>
/// Boon display: shows what taking the boon does; the god's handler does the work.
/// </summary>
public class PetitionBoonEffect : BoonEffect
{
    public PetitionBoonEffect(EffectManager _effectManager) :
        base(_effectManager, "PetitionBoonEffect", 52269)
    {
    }
}
