/// <summary>
/// An easy boss with death protection and a PhysicalResistEffect instance built with 25 and 100,
/// added in place of a default one. After the base setup, maximum health becomes 180% with health
/// refilled, e.g. 41 becomes 73, and damage 90%, e.g. 15 becomes 13.
/// </summary>
public class EasyCrusaderBoss : EnemyBoss
{
	public EasyCrusaderBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyCrusader");
		location = textManager.GetText("EnemyBossLocation_EasyCrusader");
		name = textManager.GetText( "EnemyBossName_EasyCrusader" );
		speech = textManager.GetText("EnemyBossSpeech_EasyCrusader");
		spriteNumber = 8199;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(DeathProtectionEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
