/// <summary>
/// Sets up a boss as GoldRogueBoss_01 does, but with hue shift 0.14 and a FirstStrikeEffect after
/// the per-level DeathProtectionEffects; SetupLife again multiplies base maximum health by 1.5,
/// truncated (33 becomes 49), then refills health.
/// </summary>
public class GoldRogueBoss_02 : EnemyBoss
{
	public GoldRogueBoss_02(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldRogue_02");
		location = textManager.GetText("EnemyBossLocation_GoldRogue_02");
		name = textManager.GetText( "EnemyBossName_GoldRogue_02" );
		speech = textManager.GetText("EnemyBossSpeech_GoldRogue_02");
		spriteNumber = 8199;
		hueShift = 0.14f;

		// One death protection per level, so higher levels take more lethal hits.
		for(int i = 0; i < _level; i++)
		{
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
