public class AvatarMimic : EnemyBase
{
	public AvatarMimic(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_AvatarMimic" );
		spriteNumber = 8195;
		hueShift = 0.7f;

		// Summoned illusions give no experience and break quickly.
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 30%, truncated.
		HealthMax = (int)(HealthMax * 0.3f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 60%, truncated.
		Damage = (int)(Damage * 0.6f);
	}
}
