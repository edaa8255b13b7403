/// <summary>
/// Goat boss with a GoatHead drop and a magic resist instance built with 50 and 100. SetupLife runs
/// the base setup first, scales HealthMax by 2.5 (41 becomes 102), then refills Health so the boss
/// starts full.
/// </summary>
public class GoatBoss : EnemyBoss
{
	public GoatBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Goat");
		location = textManager.GetText("EnemyBossLocation_Goat");
		name = textManager.GetText( "EnemyBossName_Goat" );
		speech = textManager.GetText("EnemyBossSpeech_Goat");
		spriteNumber = 5120;
		hueShift = 0.15f;
		dropItem = new GoatHead();

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
