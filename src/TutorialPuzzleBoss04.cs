/// <summary>
/// A speaking puzzle boss, kept out of the codex, with a magic resist effect built from 25 and 100,
/// and health at 150%, truncated: 60 becomes 90.
/// </summary>
public class TutorialPuzzleBoss04 : EnemyBoss
{
	public TutorialPuzzleBoss04(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TutorialPuzzle04" );
		speech = textManager.GetText("EnemyBossSpeech_TutorialPuzzle04");
		spriteNumber = 5120;
		hueShift = 0.2f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
