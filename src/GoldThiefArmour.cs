public class GoldThiefArmour : EnemyBase
{
	public GoldThiefArmour(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_GoldThiefArmour" );
		spriteNumber = 8199;
		hueShift = 0.15f;

		// One death protection per level, so higher levels take more lethal hits.
		for(int i = 0; i < _level; i++)
		{
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 55%, truncated.
		HealthMax = (int)(HealthMax * 0.55f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 130%, truncated.
		Damage = (int)(Damage * 1.3f);
	}
}
