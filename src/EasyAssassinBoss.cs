/// <summary>
/// An easy boss with localised name, description, location and speech, and first strike and poison
/// strike effects. SetupLife raises maximum health to 180% and refills health, e.g. 41 becomes 73.
/// </summary>
public class EasyAssassinBoss : EnemyBoss
{
	public EasyAssassinBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyAssassin");
		location = textManager.GetText("EnemyBossLocation_EasyAssassin");
		name = textManager.GetText( "EnemyBossName_EasyAssassin" );
		speech = textManager.GetText("EnemyBossSpeech_EasyAssassin");
		spriteNumber = 5134;
		hueShift = 0.7f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}
}
