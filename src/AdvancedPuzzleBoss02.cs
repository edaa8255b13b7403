/// <summary>
/// A puzzle boss kept out of the codex that carries MagicDamageEffect and has one and a half times
/// its base health.
/// </summary>
public class AdvancedPuzzleBoss02 : EnemyBoss
{
	public AdvancedPuzzleBoss02(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_AdvancedPuzzle02" );
		speech = textManager.GetText("EnemyBossSpeech_AdvancedPuzzle02");
		spriteNumber = 8195;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(MagicDamageEffect));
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
