/// <summary>
/// A boss with the GoldThief texts, the bandit's sprite 5134 at hue shift 0.12 and the same two
/// strike effects, at 250% health with base damage.
/// </summary>
public class GoldThiefBoss : EnemyBoss
{
	public GoldThiefBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldThief");
		location = textManager.GetText("EnemyBossLocation_GoldThief");
		name = textManager.GetText( "EnemyBossName_GoldThief" );
		speech = textManager.GetText("EnemyBossSpeech_GoldThief");
		spriteNumber = 5134;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Starts full; a base maximum of 10 gives 25.
		Health = HealthMax;
	}
}
