/// <summary>
/// A boss with fast regeneration and three stacked damage reductions, its health at 250% and its
/// damage at 90% of the base, so 30 damage becomes 27 and 15 becomes 13.5, truncated to 13.
/// </summary>
public class SilverMonkBoss : EnemyBoss
{
	public SilverMonkBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverMonk");
		location = textManager.GetText("EnemyBossLocation_SilverMonk");
		name = textManager.GetText( "EnemyBossName_SilverMonk" );
		speech = textManager.GetText("EnemyBossSpeech_SilverMonk");
		spriteNumber = 5122;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(FastRegenEffect));
		// 3 stacks of damage reduction.
		for(int i = 0; i < 3; i++)
		{
			Effects.AddEffect(typeof(DamageReductionEffect));
		}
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
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
