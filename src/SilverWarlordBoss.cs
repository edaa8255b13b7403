/// <summary>
/// Builds a boss that strikes first and carries a MagicResistEffect made with 50f and 100. It then
/// scales its base stats: health becomes 2.5 times the base and damage 1.1 times, each cut to a
/// whole number.
/// </summary>
public class SilverWarlordBoss : EnemyBoss
{
	public SilverWarlordBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverWarlord");
		location = textManager.GetText("EnemyBossLocation_SilverWarlord");
		name = textManager.GetText( "EnemyBossName_SilverWarlord" );
		speech = textManager.GetText("EnemyBossSpeech_SilverWarlord");
		spriteNumber = 5120;
		hueShift = 0.6f;

		// AddEffectInstance takes an effect that is already built, so its arguments can be given;
		// AddEffect on the next line names only the type.
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Health is set after HealthMax grows, so the boss starts at full; e.g. base 40 gives
		// HealthMax (int)100.0 = 100 and Health 100.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
