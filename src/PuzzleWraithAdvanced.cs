/// <summary>
/// Puzzle enemy with the mana-burn strike, undead and bloodless effects, and three quarters of its
/// base maximum health, starting full.
/// </summary>
public class PuzzleWraithAdvanced : EnemyBase
{
	public PuzzleWraithAdvanced(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PuzzleWraithAdvanced" );
		spriteNumber = 8198;

		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 75%, truncated.
		HealthMax = (int)(HealthMax * 0.75f);
		// For example, 30 gives 22.5, truncated to 22.
		Health = HealthMax;
	}
}
