/// <summary>
/// Each strike adds amount poison stacks to the enemy (PoisonStackEnemyEffect).
/// </summary>
public class PoisonStackStrikeEffect : AmountEffect
{
    public PoisonStackStrikeEffect(EffectManager _effectManager) :
        this(_effectManager, 1)
    {
    }

    public PoisonStackStrikeEffect(EffectManager _effectManager, int _poisonStacks) :
        base(_effectManager, "PoisonStackStrikeEffect", 47280, _poisonStacks)
    {
    }
}
