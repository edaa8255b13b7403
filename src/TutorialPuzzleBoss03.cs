/// <summary>
/// A speaking puzzle boss, kept out of the codex, with the magic damage effect and health at 150%,
/// truncated: 27 becomes 40.
/// </summary>
public class TutorialPuzzleBoss03 : EnemyBoss
{
	public TutorialPuzzleBoss03(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TutorialPuzzle03" );
		speech = textManager.GetText("EnemyBossSpeech_TutorialPuzzle03");
		spriteNumber = 5124;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
