/// <summary>
/// Puzzle enemy with the undead effect, 120% of its base maximum health, starting full, and 90% of
/// its base damage.
/// </summary>
public class PuzzleZombieAdvanced : EnemyBase
{
	public PuzzleZombieAdvanced(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PuzzleZombieAdvanced" );
		spriteNumber = 5121;

		Effects.AddEffect(typeof(UndeadEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 120%, truncated.
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		// Scales the damage the base has set; for example, 11 gives 9.9, truncated to 9.
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
