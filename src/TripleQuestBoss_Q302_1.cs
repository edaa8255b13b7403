public class TripleQuestBoss_Q302_1 : EnemyBoss
{
	public TripleQuestBoss_Q302_1(int _level)
		:base( _level)
	{
		// Hidden from the codex; no description or location is set.
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TripleQuest302_1" );
		// Has no speech of its own, so it is marked as already spoken.
		hasSpoken = true;
		spriteNumber = 8198;
		hueShift = 0.3f;

		// TripleDungeonHandler_Q302 swaps the strike effect on every blink.
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
