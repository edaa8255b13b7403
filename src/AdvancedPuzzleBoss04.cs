/// <summary>
/// A puzzle boss kept out of the codex that carries FirstStrikeEffect and has one and a half times
/// its base health.
/// </summary>
public class AdvancedPuzzleBoss04 : EnemyBoss
{
	public AdvancedPuzzleBoss04(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_AdvancedPuzzle04" );
		speech = textManager.GetText("EnemyBossSpeech_AdvancedPuzzle04");
		spriteNumber = 5123;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		// Refilled so the boss starts at the raised maximum.
		Health = HealthMax;
	}
}
