/// <summary>
/// A demon boss on sprite 8196 at hue 0.5 that deals magic damage and has ManaBurnStrikeEffect;
/// SetupLife doubles base health and refills it, e.g. 90 max health becomes 180.
/// </summary>
public class DemonBoss3 : EnemyBoss
{
	public DemonBoss3(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Demon3");
		location = textManager.GetText("EnemyBossLocation_Demon3");
		name = textManager.GetText( "EnemyBossName_Demon3" );
		speech = textManager.GetText("EnemyBossSpeech_Demon3");
		spriteNumber = 8196;
		hueShift = 0.5f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
