/// <summary>
/// Boss with the RockGarden1 texts that resists physical damage, is bloodless, and has 250% health
/// but only 90% damage.
/// </summary>
public class RockGardenBoss1 : EnemyBoss
{
	public RockGardenBoss1(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_RockGarden1");
		location = textManager.GetText("EnemyBossLocation_RockGarden1");
		name = textManager.GetText( "EnemyBossName_RockGarden1" );
		speech = textManager.GetText("EnemyBossSpeech_RockGarden1");
		spriteNumber = 8192;
		hueShift = 0.3f;

		// Built with a stack of 50 under a cap of 100, so the resistance in use is min(50, 100) =
		// 50 percent.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(BloodlessEffect));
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
		// Scaling comes after the base sets Damage, e.g. 15 becomes 13.
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
