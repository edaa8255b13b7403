public class TripleQuestBoss_Q302_2 : EnemyBoss
{
	public TripleQuestBoss_Q302_2(int _level)
		:base( _level)
	{
		// Hidden from the codex; no description or location is set.
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TripleQuest302_2" );
		// Has no speech of its own, so it is marked as already spoken.
		hasSpoken = true;
		spriteNumber = 8198;
		hueShift = 0.6f;

		// TripleDungeonHandler_Q302 swaps the strike effect on every blink.
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
