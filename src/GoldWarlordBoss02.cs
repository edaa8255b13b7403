/// <summary>
/// A boss with the GoldWarlord02 texts and sprite 5120 at hue shift 0.3, carrying a 25/100
/// MagicResistEffect and ManaBurnStrikeEffect, at double health with base damage.
/// </summary>
public class GoldWarlordBoss02 : EnemyBoss
{
	public GoldWarlordBoss02(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldWarlord02");
		location = textManager.GetText("EnemyBossLocation_GoldWarlord02");
		name = textManager.GetText( "EnemyBossName_GoldWarlord02" );
		speech = textManager.GetText("EnemyBossSpeech_GoldWarlord02");
		spriteNumber = 5120;
		hueShift = 0.3f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Starts full; a base maximum of 12 becomes 24.
		Health = HealthMax;
	}
}
