/*
 * Enemy at 80% health and damage, with one death protection and magic-type attacks.
 */
using UnityEngine;

public class Druid : EnemyBase
{
    public Druid(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Druid");
        spriteNumber = 5120 + 4;
        hueShift = 0.34f;
        Effects.AddEffect(typeof(DeathProtectionEffect));
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Level 1: health 6 × 0.8 truncates to 4.
        HealthMax = (int)((float)HealthMax * 0.8f);
        Health = HealthMax;
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Level 1: damage 3 × 0.8 truncates to 2.
        Damage = (int)((float)Damage * 0.8f);
    }
}
