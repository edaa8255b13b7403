/// <summary>
/// Enemy with the first-strike effect, 60% of its base maximum health, starting full, and 90% of
/// its base damage.
/// </summary>
public class Ratling : EnemyBase
{
	public Ratling(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Ratling" );
		spriteNumber = 8201;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 60%, truncated.
		HealthMax = (int)(HealthMax * 0.6f);
		// For example, a base of 20 becomes 12.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
