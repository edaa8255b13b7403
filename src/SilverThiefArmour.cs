public class SilverThiefArmour : EnemyBase
{
	public SilverThiefArmour(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SilverThiefArmour" );
		spriteNumber = 8199;
		hueShift = 0.6f;

		// One death protection per level, so higher levels take more lethal hits.
		for(int i = 0; i < _level; i++)
		{
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 50%, truncated.
		HealthMax = (int)(HealthMax * 0.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 120%, truncated.
		Damage = (int)(Damage * 1.2f);
	}
}
