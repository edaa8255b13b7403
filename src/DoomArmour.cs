/*
 * Low-health enemy that gets one DeathProtectionEffect per level and a BerserkerEffect built with
 * 0.5.
 */
using UnityEngine;

public class DoomArmour : EnemyBase
{
    public DoomArmour(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_DoomArmour");
        spriteNumber = 8192 + 7;
        hueShift = 0.9f;
        for (int i = 0; i < _level; i++)
        {
            effects.AddEffect(typeof(DeathProtectionEffect));
        }
        Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Level 1: 6 × 0.65 = 3.9, truncated to 3; Health is reset to match.
        HealthMax = (int)((float)HealthMax * 0.65f);
        Health = HealthMax;
    }
}
