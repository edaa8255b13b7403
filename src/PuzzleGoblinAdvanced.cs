/// <summary>
/// Puzzle enemy with the first-strike effect and a fifth more damage than its base.
/// </summary>
public class PuzzleGoblinAdvanced : EnemyBase
{
	public PuzzleGoblinAdvanced(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PuzzleGoblinAdvanced" );
		spriteNumber = 5123;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage ()
	{
		// The base value is set first; for example, 9 gives 10.8, truncated to 10.
		base.SetupDamage ();
		// Damage 120%, truncated.
		Damage = (int)(Damage * 1.2f);
	}
}
