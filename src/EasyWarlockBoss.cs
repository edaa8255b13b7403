/// <summary>
/// A boss with a magic damage effect; only its health differs from the base setup, scaled by 1.8,
/// truncated (12 becomes 21) and refilled, while damage stays as the base class sets it.
/// </summary>
public class EasyWarlockBoss : EnemyBoss
{
	public EasyWarlockBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyWarlock");
		location = textManager.GetText("EnemyBossLocation_EasyWarlock");
		name = textManager.GetText( "EnemyBossName_EasyWarlock" );
		speech = textManager.GetText("EnemyBossSpeech_EasyWarlock");
		spriteNumber = 5124;
		hueShift = 0.1f;

		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}
}
