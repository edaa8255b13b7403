/// <summary>
/// Poison stacks on an enemy. Each stack (amount) is a point of damage the enemy takes whenever the
/// player explores (EnemyPoisonHandler reads amount); splitting with 0 stacks clears them all, as
/// EnemyBase does when the enemy changes level.
/// </summary>
public class PoisonStackEnemyEffect : AmountEffect
{
    public EnemyBase enemy;

    public PoisonStackEnemyEffect(EffectManager _effectManager) :
        this(_effectManager, 1, null)
    {
    }

    public PoisonStackEnemyEffect(EffectManager _effectManager, int _poisonStacks, EnemyBase _enemy) :
        base(_effectManager, "PoisonStackEnemyEffect", 47287, _poisonStacks)
    {
        enemy = _enemy;
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        int stacks = ((PoisonStackEnemyEffect)_effect).amount;
        if (stacks <= 0)
        {
            stacks = amount;
        }
        amount -= stacks;
        SetText();
        if (amount <= 0)
        {
            Remove();
        }
    }
}
