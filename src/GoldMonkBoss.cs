/// <summary>
/// Gold monk boss with fast regeneration and five separate AddEffect calls for damage reduction.
/// HealthMax triples after the base setup, with Health refilled to match. Damage drops to 90% and
/// is truncated, so 15 gives 13 (13.5).
/// </summary>
public class GoldMonkBoss : EnemyBoss
{
	public GoldMonkBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldMonk");
		location = textManager.GetText("EnemyBossLocation_GoldMonk");
		name = textManager.GetText( "EnemyBossName_GoldMonk" );
		speech = textManager.GetText("EnemyBossSpeech_GoldMonk");
		spriteNumber = 5122;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(FastRegenEffect));
		// 5 stacks of damage reduction.
		for(int i = 0; i < 5; i++)
		{
			Effects.AddEffect(typeof(DamageReductionEffect));
		}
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
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
