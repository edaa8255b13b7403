/// <summary>
/// Puzzle boss kept out of the codex, with the first-strike effect and one and a half times its
/// base maximum health.
/// </summary>
public class PuzzleBoss01 : EnemyBoss
{
	public PuzzleBoss01(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_Puzzle01" );
		speech = textManager.GetText("EnemyBossSpeech_Puzzle01");
		spriteNumber = 5123;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		// Starts at full raised health: for example, 33 becomes 49.
		Health = HealthMax;
	}
}
