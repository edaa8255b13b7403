/// <summary>
/// A boss that deals magic damage and has a magic resistance of 50, built with 100 as its last
/// argument, and 250% of base health.
/// </summary>
public class WaterSpiritBoss : EnemyBoss
{
	public WaterSpiritBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_WaterSpirit");
		location = textManager.GetText("EnemyBossLocation_WaterSpirit");
		name = textManager.GetText( "EnemyBossName_WaterSpirit" );
		speech = textManager.GetText("EnemyBossSpeech_WaterSpirit");
		spriteNumber = 8193;
		hueShift = 0.55f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Refills after the raise, e.g. a base maximum of 40 becomes 100.
		Health = HealthMax;
	}
}
