/// <summary>
/// A boss with two stacked death protections that strikes first, its health at 220% of the base;
/// SilverThiefHandler has it take up to five gold with each blow that lands.
/// </summary>
public class SilverThiefBoss : EnemyBoss
{
	public SilverThiefBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverThief");
		location = textManager.GetText("EnemyBossLocation_SilverThief");
		name = textManager.GetText( "EnemyBossName_SilverThief" );
		speech = textManager.GetText("EnemyBossSpeech_SilverThief");
		spriteNumber = 8199;
		hueShift = 0.65f;

		for(int i = 0; i < 2; i++)
		{
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 220%, truncated.
		HealthMax = (int)(HealthMax * 2.2f);
		Health = HealthMax;
	}
}
