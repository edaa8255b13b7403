/*
 * Enemy with FirstStrikeEffect and 20% more damage.
 */
using UnityEngine;

public class Goblin : EnemyBase
{
    public Goblin(int _level)
        : base(_level)
    {
        name = textManager.GetText("EnemyName_Goblin");
        spriteNumber = 5120 + 3;
        effects.AddEffect(typeof(FirstStrikeEffect));
    }

    protected override void SetupDamage()
    {
        base.SetupDamage();
        // Level 2: base 7 × 1.2 = 8.4, truncated to 8.
        Damage = (int)((float)Damage * 1.2f);
    }
}
