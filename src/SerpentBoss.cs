/// <summary>
/// Boss with the Serpent texts that poisons, strikes first, drops a SerpentHead and has double
/// health.
/// </summary>
public class SerpentBoss : EnemyBoss
{
	public SerpentBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Serpent");
		location = textManager.GetText("EnemyBossLocation_Serpent");
		name = textManager.GetText( "EnemyBossName_Serpent" );
		speech = textManager.GetText("EnemyBossSpeech_Serpent");
		spriteNumber = 5125;
		hueShift = 0.15f;
		// Each boss gets its own new SerpentHead as its drop.
		dropItem = new SerpentHead();

		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// E.g. a base of 35 gives 70.
		Health = HealthMax;
	}
}
