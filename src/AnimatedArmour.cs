/// <summary>
/// An ordinary enemy with magic damage. After the base stats are computed, it cuts health to 55%
/// and raises damage by 60%.
/// </summary>
public class AnimatedArmour : EnemyBase
{
	public AnimatedArmour( int _level)
	:base( _level)
	{
		name = textManager.GetText( "EnemyName_AnimatedArmour" );
		spriteNumber = 8199;
		
		Effects.AddEffect(typeof(MagicDamageEffect));
		
		// One DeathProtectionEffect is added per level, so level 3 stacks three of them and level
		// 0 adds none.
		for(int i = 0; i < _level; i++)
		{
			effects.AddEffect (typeof(DeathProtectionEffect));
		}

	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// The cast truncates: a HealthMax of 100 becomes 55, and 15 becomes 8 (8.25). Health is
		// then refilled to the new maximum.
		HealthMax = (int)(HealthMax * 0.55f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		Damage = (int)(Damage * 1.6f);
	}
}
