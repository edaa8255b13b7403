/*
 * Enemy with MagicResistEffect and 90% of base health.
 */
using UnityEngine;

public class Goat : EnemyBase
{
    public Goat(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Goat");
        spriteNumber = 5120 + 0;
        Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25.0f, 100));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Level 1: 6 × 0.9 = 5.4, truncated to 5; Health is reset to match.
        HealthMax = (int)((float)HealthMax * 0.90f);
        Health = HealthMax;
    }
}
