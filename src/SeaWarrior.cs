/// <summary>
/// Boss with the SeaWarrior texts but no speech of its own; it blinks, strikes first and has 250%
/// health.
/// </summary>
public class SeaWarrior : EnemyBoss
{
	public SeaWarrior(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SeaWarrior");
		location = textManager.GetText("EnemyBossLocation_SeaWarrior");
		name = textManager.GetText( "EnemyBossName_SeaWarrior" );
		// Its dungeon handler does the talking.
		hasSpoken = true;
		spriteNumber = 5133;
		hueShift = 0.5f;

		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// E.g. a base of 30 gives a full 75.
		Health = HealthMax;
	}
}
