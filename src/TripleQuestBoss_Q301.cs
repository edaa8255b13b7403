public class TripleQuestBoss_Q301 : EnemyBoss
{
	public TripleQuestBoss_Q301(int _level)
		:base( _level)
	{
		// Hidden from the codex; no description or location is set.
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TripleQuest301" );
		// Has no speech of its own, so it is marked as already spoken.
		hasSpoken = true;
		spriteNumber = 5126;
		hueShift = 0.5f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
