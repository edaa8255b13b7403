/// <summary>
/// A demon boss on sprite 8196 at hue 0.7, with magic damage and WeakenStrikeEffect; SetupLife
/// doubles base health and sets current health to it, e.g. 110 becomes 220.
/// </summary>
public class DemonBoss4 : EnemyBoss
{
	public DemonBoss4(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Demon4");
		location = textManager.GetText("EnemyBossLocation_Demon4");
		name = textManager.GetText( "EnemyBossName_Demon4" );
		speech = textManager.GetText("EnemyBossSpeech_Demon4");
		spriteNumber = 8196;
		hueShift = 0.7f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
