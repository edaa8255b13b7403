/// <summary>
/// A boss with the GoldRogue_03 texts and sprite 8199 at hue shift 0.16, holding one
/// DeathProtectionEffect per level and a 25/100 PhysicalResistEffect, at 150% health; damage keeps
/// the base value.
/// </summary>
public class GoldRogueBoss_03 : EnemyBoss
{
	public GoldRogueBoss_03(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldRogue_03");
		location = textManager.GetText("EnemyBossLocation_GoldRogue_03");
		name = textManager.GetText( "EnemyBossName_GoldRogue_03" );
		speech = textManager.GetText("EnemyBossSpeech_GoldRogue_03");
		spriteNumber = 8199;
		hueShift = 0.16f;

		// One death protection per level, so higher levels take more lethal hits.
		for(int i = 0; i < _level; i++)
		{
			// A level of 0 or below adds none; level 4 adds four.
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}
}
