/// <summary>
/// A speaking tutorial goat boss, kept out of the codex, with health at 150% and damage at 70%,
/// truncated: 50 and 9 give 75 and 6.
/// </summary>
public class TutorialGoatBoss : EnemyBoss
{
	public TutorialGoatBoss(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TutorialGoat" );
		speech = textManager.GetText("EnemyBossSpeech_TutorialGoat");
		spriteNumber = 5120;
		hueShift = 0.15f;
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 70%, truncated.
		Damage = (int)(Damage * 0.7f);
	}
}
