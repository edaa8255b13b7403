/// <summary>
/// A puzzle boss kept out of the codex, with one and a half times its base health.
/// </summary>
public class AdvancedPuzzleBoss01 : EnemyBoss
{
	public AdvancedPuzzleBoss01(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_AdvancedPuzzle01" );
		speech = textManager.GetText("EnemyBossSpeech_AdvancedPuzzle01");
		spriteNumber = 5122;
		hueShift = 0.2f;
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		// Health starts full at the raised maximum. For example, 21 becomes 31.
		Health = HealthMax;
	}
}
