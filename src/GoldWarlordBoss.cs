/// <summary>
/// A boss with the GoldWarlord texts and sprite 5120 at hue shift 0.12, carrying a 50/100
/// MagicResistEffect and FirstStrikeEffect, at 300% health and 110% damage.
/// </summary>
public class GoldWarlordBoss : EnemyBoss
{
	public GoldWarlordBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldWarlord");
		location = textManager.GetText("EnemyBossLocation_GoldWarlord");
		name = textManager.GetText( "EnemyBossName_GoldWarlord" );
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord");
		spriteNumber = 5120;
		hueShift = 0.12f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		// Starts full at three times the base maximum.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		// Runs first so the 110% below scales the base damage; 10 becomes 11.
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
