/// <summary>
/// A boss with the GoldWarlord01 texts and sprite 5120 at hue shift 0.2, carrying a 25/100
/// MagicResistEffect and PoisonStrikeEffect, at double health with base damage.
/// </summary>
public class GoldWarlordBoss01 : EnemyBoss
{
	public GoldWarlordBoss01(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldWarlord01");
		location = textManager.GetText("EnemyBossLocation_GoldWarlord01");
		name = textManager.GetText( "EnemyBossName_GoldWarlord01" );
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord01");
		spriteNumber = 5120;
		// The numbered warlords all keep sprite 5120 and differ in hue (0.2, 0.3, 0.4) and strike
		// effect.
		hueShift = 0.2f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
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
