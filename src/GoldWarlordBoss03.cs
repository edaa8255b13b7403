/// <summary>
/// A boss with the GoldWarlord03 texts and sprite 5120 at hue shift 0.4, carrying a 25/100
/// MagicResistEffect and CurseStrikeEffect, at double health with base damage.
/// </summary>
public class GoldWarlordBoss03 : EnemyBoss
{
	public GoldWarlordBoss03(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldWarlord03");
		location = textManager.GetText("EnemyBossLocation_GoldWarlord03");
		name = textManager.GetText( "EnemyBossName_GoldWarlord03" );
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord03");
		spriteNumber = 5120;
		hueShift = 0.4f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		// Runs first so the doubling below applies to the base maximum.
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
