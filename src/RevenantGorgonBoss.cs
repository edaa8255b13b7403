/// <summary>
/// Boss with the RevenantGorgon texts, a death-gaze strike built with the value 0.5, the undead
/// effect, and health raised in SetupLife to two and a half times the base, e.g. a base of 40 gives
/// 100.
/// </summary>
public class RevenantGorgonBoss : EnemyBoss
{
	public RevenantGorgonBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_RevenantGorgon");
		location = textManager.GetText("EnemyBossLocation_RevenantGorgon");
		name = textManager.GetText( "EnemyBossName_RevenantGorgon" );
		speech = textManager.GetText("EnemyBossSpeech_RevenantGorgon");
		spriteNumber = 5132;
		hueShift = 0.75f;

		// The gaze needs a constructor argument, so an instance is passed here rather than just
		// the type as AddEffect takes.
		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 0.5f));
		Effects.AddEffect(typeof(UndeadEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
