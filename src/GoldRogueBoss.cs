/// <summary>
/// A boss with the GoldRogue texts and sprite 8200 at hue shift 0.12, carrying FirstStrikeEffect
/// and a PhysicalResistEffect built with 25 and 100, at 300% health and 110% damage.
/// </summary>
public class GoldRogueBoss : EnemyBoss
{
	public GoldRogueBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldRogue");
		location = textManager.GetText("EnemyBossLocation_GoldRogue");
		name = textManager.GetText( "EnemyBossName_GoldRogue" );
		speech = textManager.GetText("EnemyBossSpeech_GoldRogue");
		spriteNumber = 8200;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		// Starts full at the tripled maximum, so a base maximum of 10 gives 30.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
