/// <summary>
/// The last demon boss on sprite 8196, at hue 0.9, with magic damage and CurseStrikeEffect;
/// SetupLife doubles base health and refills it, so 200 becomes 400.
/// </summary>
public class DemonBoss5 : EnemyBoss
{
	public DemonBoss5(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Demon5");
		location = textManager.GetText("EnemyBossLocation_Demon5");
		name = textManager.GetText( "EnemyBossName_Demon5" );
		speech = textManager.GetText("EnemyBossSpeech_Demon5");
		spriteNumber = 8196;
		hueShift = 0.9f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
