/// <summary>
/// A puzzle boss kept out of the codex, undead and bloodless through its two effects, with one and
/// a half times its base health.
/// </summary>
public class AdvancedPuzzleBoss03 : EnemyBoss
{
	public AdvancedPuzzleBoss03(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_AdvancedPuzzle03" );
		speech = textManager.GetText("EnemyBossSpeech_AdvancedPuzzle03");
		spriteNumber = 8198;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		// The base health is set first, and the scaling applies to it.
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
