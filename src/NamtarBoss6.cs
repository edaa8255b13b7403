/// <summary>
/// An undead, bloodless boss that shares NamtarBoss1's sprite with a different hue. It carries a
/// death gaze strike effect built with 0.5, and its health rises to 250%.
/// </summary>
public class NamtarBoss6 : EnemyBoss
{
	public NamtarBoss6(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Namtar6");
		location = textManager.GetText("EnemyBossLocation_Namtar6");
		name = textManager.GetText( "EnemyBossName_Namtar6" );
		speech = textManager.GetText("EnemyBossSpeech_Namtar6");
		spriteNumber = 8198;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 0.5f));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
