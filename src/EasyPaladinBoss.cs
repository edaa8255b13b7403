/// <summary>
/// A boss that is given undead, bloodless and pacifist effects when created, then scales the stats
/// the base class sets up: health by 1.8, truncated (12 becomes 21), and damage by 0.9.
/// </summary>
public class EasyPaladinBoss : EnemyBoss
{
	public EasyPaladinBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyPaladin");
		location = textManager.GetText("EnemyBossLocation_EasyPaladin");
		name = textManager.GetText( "EnemyBossName_EasyPaladin" );
		speech = textManager.GetText("EnemyBossSpeech_EasyPaladin");
		spriteNumber = 8198;
		hueShift = 0.15f;

		// Warded: it cannot be fought until HolySymbolItem removes the PacifistEffect.
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, null));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		// Refills health to the scaled maximum; without this line Health would keep the value the
		// base setup left.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
