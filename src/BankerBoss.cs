/// <summary>
/// Banker boss: its texts come from its own keys, it uses the shared 5134 sprite tinted by a 0.8
/// hue shift, it carries physical resistance, and its health and damage are rescaled after the base
/// setup.
/// </summary>
public class BankerBoss : EnemyBoss
{
	public BankerBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Banker");
		location = textManager.GetText("EnemyBossLocation_Banker");
		name = textManager.GetText( "EnemyBossName_Banker" );
		speech = textManager.GetText("EnemyBossSpeech_Banker");
		spriteNumber = 5134;
		hueShift = 0.8f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Refills Health to the raised maximum so the boss starts full. For example, a base of 40
		// becomes 100 and Health starts at 100.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
