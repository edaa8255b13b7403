/// <summary>
/// Sets up a boss from its level: the constructor loads four text keys, uses sprite 8199 with hue
/// shift 0.12, and adds one DeathProtectionEffect per level plus a MagicDamageEffect; SetupLife
/// scales base maximum health by 1.5, truncated (41 becomes 61), then refills health.
/// </summary>
public class GoldRogueBoss_01 : EnemyBoss
{
	public GoldRogueBoss_01(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldRogue_01");
		location = textManager.GetText("EnemyBossLocation_GoldRogue_01");
		name = textManager.GetText( "EnemyBossName_GoldRogue_01" );
		speech = textManager.GetText("EnemyBossSpeech_GoldRogue_01");
		spriteNumber = 8199;
		hueShift = 0.12f;

		// One death protection per level, so higher levels take more lethal hits.
		for(int i = 0; i < _level; i++)
		{
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
