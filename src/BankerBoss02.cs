/// <summary>
/// Second banker boss: the same sprite and the same health and damage scaling as BankerBoss, but
/// with a 0.85 hue shift and magic resistance in place of physical.
/// </summary>
public class BankerBoss02 : EnemyBoss
{
	public BankerBoss02(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Banker02");
		location = textManager.GetText("EnemyBossLocation_Banker02");
		name = textManager.GetText( "EnemyBossName_Banker02" );
		speech = textManager.GetText("EnemyBossSpeech_Banker02");
		spriteNumber = 5134;
		hueShift = 0.85f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// For example, a base HealthMax of 41 gives (int)102.5 = 102, and Health is set to that
		// value.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
