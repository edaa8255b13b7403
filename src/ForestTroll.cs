/*
 * Cowardly, fast-regenerating enemy with magic resistance, normal health and 85% damage.
 */
using UnityEngine;

public class ForestTroll : EnemyBase
{
    public ForestTroll(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_ForestTroll");
        spriteNumber = 8192+2;
        hueShift = 0.17f;
        Effects.AddEffect(typeof(CowardlyEffect));
        Effects.AddEffect(typeof(FastRegenEffect));
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25.0f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Multiplying by 1.0 keeps HealthMax; resetting Health only repeats what base.SetupLife
        // did.
        HealthMax = (int)((float)HealthMax * 1.0f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Level 2: 7 × 0.85 = 5.95, truncated to 5.
        Damage = (int)((float)Damage * 0.85f);
    }
}
