/// <summary>
/// Puzzle enemy with the death-protection effect, 140% of its base maximum health, starting full,
/// and 80% of its base damage.
/// </summary>
public class PuzzleMeatManAdvanced04 : EnemyBase
{
	public PuzzleMeatManAdvanced04(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PuzzleMeatManAdvanced04" );
		spriteNumber = 5122;

		Effects.AddEffect(typeof(DeathProtectionEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 140%, truncated.
		HealthMax = (int)(HealthMax * 1.4f);
		// Resets health to the new maximum so it starts full; for example, 21 gives 29.4,
		// truncated to 29.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
