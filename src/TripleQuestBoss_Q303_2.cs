/// <summary>
/// A quest boss kept out of the codex and marked as spoken, with the magic damage effect and triple
/// health, refilled: 40 becomes 120.
/// </summary>
public class TripleQuestBoss_Q303_2 : EnemyBoss
{
	public TripleQuestBoss_Q303_2(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TripleQuest303_2" );
		// Its dungeon handler does the talking.
		hasSpoken = true;
		spriteNumber = 5124;
		hueShift = 0.95f;

		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
