/*
 * Enemy whose attacks count as magic through MagicDamageEffect, with 25% more health.
 */
using UnityEngine;

public class DragonSpawn : EnemyBase
{
    public DragonSpawn(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_DragonSpawn");
        spriteNumber = 8192 + 5;
        Effects.AddEffect(typeof(MagicDamageEffect));
    }

    protected override void SetupLife()
    {
        base.SetupLife();
        // Level 1: 6 × 1.25 = 7.5, truncated to 7.
        HealthMax = (int)((float)HealthMax * 1.25f);
        Health = HealthMax;
    }
}
