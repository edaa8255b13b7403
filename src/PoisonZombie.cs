/// <summary>
/// Undead enemy whose strikes poison. SetupLife and SetupDamage each keep 90% of the base value,
/// truncated, so base health 25 becomes 22, and health starts full.
/// </summary>
public class PoisonZombie : EnemyBase
{
	public PoisonZombie(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PoisonZombie" );
		spriteNumber = 5121;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
