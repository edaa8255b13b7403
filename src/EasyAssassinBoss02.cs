/// <summary>
/// A second version of the easy assassin boss, with its own texts and hue, that also blinks.
/// SetupLife scales maximum health by 1.8 after the base setup and restores health to full, e.g. 41
/// becomes 73.
/// </summary>
public class EasyAssassinBoss02 : EnemyBoss
{
	public EasyAssassinBoss02(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyAssassin02");
		location = textManager.GetText("EnemyBossLocation_EasyAssassin02");
		name = textManager.GetText( "EnemyBossName_EasyAssassin02" );
		speech = textManager.GetText("EnemyBossSpeech_EasyAssassin02");
		spriteNumber = 5134;
		hueShift = 0.75f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(BlinkEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}
}
