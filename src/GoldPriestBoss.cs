/// <summary>
/// A boss with the GoldPriest texts and sprite 5121 at hue shift 0.12 that carries UndeadEffect and
/// PoisonStrikeEffect, with health raised to 220% and damage cut to 90% of the base values.
/// </summary>
public class GoldPriestBoss : EnemyBoss
{
	public GoldPriestBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldPriest");
		location = textManager.GetText("EnemyBossLocation_GoldPriest");
		name = textManager.GetText( "EnemyBossName_GoldPriest" );
		speech = textManager.GetText("EnemyBossSpeech_GoldPriest");
		spriteNumber = 5121;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 220%, truncated.
		HealthMax = (int)(HealthMax * 2.2f);
		// Sets health to the scaled maximum so the boss starts full; a base maximum of 10 gives
		// 22.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
