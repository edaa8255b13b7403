/// <summary>
/// A boss with three stacked death protections and 25 physical resistance given 100, its health at
/// 220% and its damage at 90% of the base values.
/// </summary>
public class SilverCrusaderBoss : EnemyBoss
{
	public SilverCrusaderBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverCrusader");
		location = textManager.GetText("EnemyBossLocation_SilverCrusader");
		name = textManager.GetText( "EnemyBossName_SilverCrusader" );
		speech = textManager.GetText("EnemyBossSpeech_SilverCrusader");
		spriteNumber = 8199;
		hueShift = 0.6f;

		// One AddEffect per protection, three in all.
		for(int i = 0; i < 3; i++)
		{
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 220%, truncated.
		HealthMax = (int)(HealthMax * 2.2f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		// The 90% is taken of the base damage, so this call must come first; 11 becomes 9.9,
		// truncated to 9.
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
