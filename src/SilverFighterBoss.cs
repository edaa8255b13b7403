/// <summary>
/// A boss that strikes first and has 25 physical resistance given 100, with health at 250% and
/// damage at 110% of the base, so 20 damage becomes 22 and 9 becomes 9.9, truncated to 9.
/// </summary>
public class SilverFighterBoss : EnemyBoss
{
	public SilverFighterBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverFighter");
		location = textManager.GetText("EnemyBossLocation_SilverFighter");
		name = textManager.GetText( "EnemyBossName_SilverFighter" );
		speech = textManager.GetText("EnemyBossSpeech_SilverFighter");
		spriteNumber = 5134;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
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
