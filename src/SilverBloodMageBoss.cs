/// <summary>
/// A boss that deals magic damage and blinks, with health raised to 250% of its base after the base
/// setup, so 40 becomes 100 and 41 becomes 102.5, truncated to 102.
/// </summary>
public class SilverBloodMageBoss : EnemyBoss
{
	public SilverBloodMageBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverBloodMage");
		location = textManager.GetText("EnemyBossLocation_SilverBloodMage");
		name = textManager.GetText( "EnemyBossName_SilverBloodMage" );
		speech = textManager.GetText("EnemyBossSpeech_SilverBloodMage");
		spriteNumber = 5124;
		hueShift = 0.9f;

		// SilverBloodMageHandler grows plants on every blink.
		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
