using System;

/// <summary>
/// Poison stacks on an enemy. Each stack is a point of damage the enemy takes whenever the player
/// explores (EnemyPoisonHandler reads poisonStacks); splitting with 0 stacks clears them all, as
/// EnemyBase does when the enemy changes level.
/// </summary>
public class PoisonStackEnemyEffect : AppliedEffect
{
    public int poisonStacks;

    public EnemyBase enemy;

    public PoisonStackEnemyEffect(EffectManager _effectManager) :
        this(_effectManager, 1, null)
    {
    }

    public PoisonStackEnemyEffect(EffectManager _effectManager, int _poisonStacks, EnemyBase _enemy) :
        base(_effectManager)
    {
        poisonStacks = _poisonStacks;
        enemy = _enemy;
        SetText();
        spriteNum = 47287;
        borderStyle = 1;
    }

    void SetText()
    {
        Description = String.Format(TextManager.getTextManager().GetText("EffectDescription_PoisonStackEnemyEffect"), poisonStacks);
        ShortDescription = String.Format(TextManager.getTextManager().GetText("EffectShortDescription_PoisonStackEnemyEffect"), poisonStacks);
        CornerText = poisonStacks.ToString();
    }

    public override void Apply()
    {
        base.Apply();
        SetText();
    }

    public override void CombineEffect(AppliedEffect _effect)
    {
        poisonStacks += ((PoisonStackEnemyEffect)_effect).poisonStacks;
        SetText();
    }

    public override void SplitEffect(AppliedEffect _effect)
    {
        int stacks = ((PoisonStackEnemyEffect)_effect).poisonStacks;
        if (stacks <= 0)
        {
            stacks = poisonStacks;
        }
        poisonStacks -= stacks;
        SetText();
        if (poisonStacks <= 0)
        {
            Remove();
        }
    }
}
