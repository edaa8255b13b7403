/// <summary>
/// Gold berserker boss with a BerserkerEffect instance plus fast regeneration. After the base
/// setups run, HealthMax triples and Health is refilled to it. Damage is scaled by 1.1 and
/// truncated, so 20 becomes 22 and 5 stays 5 (5.5).
/// </summary>
public class GoldBerserkerBoss : EnemyBoss
{
	public GoldBerserkerBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldBerserker");
		location = textManager.GetText("EnemyBossLocation_GoldBerserker");
		name = textManager.GetText( "EnemyBossName_GoldBerserker" );
		speech = textManager.GetText("EnemyBossSpeech_GoldBerserker");
		spriteNumber = 5134;
		hueShift = 0.12f;

		// Enrages once health falls to 50% of HealthMax.
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
		Effects.AddEffect(typeof(FastRegenEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
