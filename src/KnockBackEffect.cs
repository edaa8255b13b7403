/// <summary>
/// Knock back on strike: the player's strikes push the enemy back (PlayerKnockBackHandler); the
/// amount is the percentage of extra damage the knock back deals.
/// </summary>
public class KnockBackEffect : AmountEffect
{
    public KnockBackEffect(EffectManager _effectManager) :
        this(_effectManager, 20)
    {
    }

    public KnockBackEffect(EffectManager _effectManager, int _knockBackPercentage) :
        base(_effectManager, "KnockBackEffect", 47277, _knockBackPercentage)
    {
    }
}
