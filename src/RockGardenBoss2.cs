/// <summary>
/// Boss with the RockGarden2 texts that regenerates fast, resists some physical damage and has 250%
/// health; its sprite number is the rock troll's.
/// </summary>
public class RockGardenBoss2 : EnemyBoss
{
	public RockGardenBoss2(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_RockGarden2");
		location = textManager.GetText("EnemyBossLocation_RockGarden2");
		name = textManager.GetText( "EnemyBossName_RockGarden2" );
		speech = textManager.GetText("EnemyBossSpeech_RockGarden2");
		spriteNumber = 8194;

		Effects.AddEffect(typeof(FastRegenEffect));
		// A stack of 25 under a cap of 100, so the resistance in use is 25 percent.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
