public class SacrificeGoat : EnemyBase
{
	public SacrificeGoat(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SacrificeGoat" );
		spriteNumber = 5120;
		hueShift = 0.95f;

		// Meant for the altar, not for experience.
		Effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 50%, truncated.
		HealthMax = (int)(HealthMax * 0.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 50%, truncated.
		Damage = (int)(Damage * 0.5f);
	}
}
