/// <summary>
/// A quest boss kept out of the codex and marked as spoken, with the first strike effect and health
/// at 250%, truncated: 41 becomes 102.
/// </summary>
public class TripleQuestBoss_Q303 : EnemyBoss
{
	public TripleQuestBoss_Q303(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TripleQuest303" );
		// Its dungeon handler does the talking.
		hasSpoken = true;
		spriteNumber = 5134;
		hueShift = 0.45f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
