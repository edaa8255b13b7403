/// <summary>
/// Gold fighter boss with first strike and a physical resist instance built with 25 and 100.
/// HealthMax triples after the base setup and Health is refilled to it. Damage becomes 110% of the
/// base, truncated, so 15 gives 16 (16.5).
/// </summary>
public class GoldFighterBoss : EnemyBoss
{
	public GoldFighterBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldFighter");
		location = textManager.GetText("EnemyBossLocation_GoldFighter");
		name = textManager.GetText( "EnemyBossName_GoldFighter" );
		speech = textManager.GetText("EnemyBossSpeech_GoldFighter");
		spriteNumber = 5134;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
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
