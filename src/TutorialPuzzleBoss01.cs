/// <summary>
/// A speaking puzzle boss, kept out of the codex, with health raised to 150% and refilled,
/// truncated: 33 becomes 49.
/// </summary>
public class TutorialPuzzleBoss01 : EnemyBoss
{
	public TutorialPuzzleBoss01(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TutorialPuzzle01" );
		speech = textManager.GetText("EnemyBossSpeech_TutorialPuzzle01");
		spriteNumber = 5121;
		hueShift = 0.2f;
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
