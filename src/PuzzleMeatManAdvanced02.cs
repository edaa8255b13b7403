/// <summary>
/// Puzzle enemy with the fast-regeneration effect, 140% of its base maximum health, starting full,
/// and 80% of its base damage.
/// </summary>
public class PuzzleMeatManAdvanced02 : EnemyBase
{
	public PuzzleMeatManAdvanced02(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PuzzleMeatManAdvanced02" );
		spriteNumber = 5122;

		Effects.AddEffect(typeof(FastRegenEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 140%, truncated.
		HealthMax = (int)(HealthMax * 1.4f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		// Scales the damage the base has just set; for example, 7 gives 5.6, truncated to 5.
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
