/// <summary>
/// A quest boss with the same sprite and first strike effect as TripleQuestBoss_Q303 but another
/// hue and health at 200%: 41 becomes 82.
/// </summary>
public class TripleQuestBoss_Q303mirror : EnemyBoss
{
	public TripleQuestBoss_Q303mirror(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_TripleQuest303mirror" );
		// Its dungeon handler does the talking.
		hasSpoken = true;
		spriteNumber = 5134;
		hueShift = 0.5f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
