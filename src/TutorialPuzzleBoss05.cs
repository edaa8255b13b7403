/// <summary>
/// A speaking puzzle boss, kept out of the codex, with a death gaze strike effect built from 0.5,
/// and health at 150%, truncated: 15 becomes 22.
/// </summary>
public class TutorialPuzzleBoss05 : EnemyBoss
{
	public TutorialPuzzleBoss05(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TutorialPuzzle05" );
		speech = textManager.GetText("EnemyBossSpeech_TutorialPuzzle05");
		spriteNumber = 5132;
		hueShift = 0.2f;

		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 0.5f));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
