/// <summary>
/// Builds a demon boss on sprite 8196 tinted by hue shift 0.1, with magic damage and
/// FirstStrikeEffect; SetupLife doubles the base health and refills it, e.g. 150 becomes 300.
/// </summary>
public class DemonBoss1 : EnemyBoss
{
	public DemonBoss1(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Demon1");
		location = textManager.GetText("EnemyBossLocation_Demon1");
		name = textManager.GetText( "EnemyBossName_Demon1" );
		speech = textManager.GetText("EnemyBossSpeech_Demon1");
		spriteNumber = 8196;
		hueShift = 0.1f;

		Effects.AddEffect(typeof(MagicDamageEffect));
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
