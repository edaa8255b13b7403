public class GoldRogueArmour : EnemyBase
{
	public GoldRogueArmour(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_GoldRogueArmour" );
		spriteNumber = 8199;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(MagicDamageEffect));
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
		// Damage 140%, truncated.
		Damage = (int)(Damage * 1.4f);
	}
}
