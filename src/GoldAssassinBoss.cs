/// <summary>
/// Gold assassin boss with first strike, poison strike and blink effects. SetupLife multiplies the
/// base HealthMax by 2.5 and refills Health to it. SetupDamage scales the base Damage by 1.1 and
/// truncates, so 7 stays 7 (7.7) and 10 becomes 11.
/// </summary>
public class GoldAssassinBoss : EnemyBoss
{
	public GoldAssassinBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldAssassin");
		location = textManager.GetText("EnemyBossLocation_GoldAssassin");
		name = textManager.GetText( "EnemyBossName_GoldAssassin" );
		speech = textManager.GetText("EnemyBossSpeech_GoldAssassin");
		spriteNumber = 5134;
		hueShift = 0.12f;

		// GoldAssassinHandler calls in help and toggles undead on every blink.
		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(BlinkEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
