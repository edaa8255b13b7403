/// <summary>
/// A demon boss on the same sprite 8196 at hue 0.3, with magic damage and PoisonStrikeEffect;
/// SetupLife doubles base health and fills it, so 120 becomes 240.
/// </summary>
public class DemonBoss2 : EnemyBoss
{
	public DemonBoss2(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Demon2");
		location = textManager.GetText("EnemyBossLocation_Demon2");
		name = textManager.GetText( "EnemyBossName_Demon2" );
		speech = textManager.GetText("EnemyBossSpeech_Demon2");
		spriteNumber = 8196;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
