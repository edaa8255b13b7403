/// <summary>
/// A boss with the GoldTinker texts and sprite 8199 at hue shift 0.12, carrying MagicDamageEffect
/// and MagicRetaliationEffect, at double health with base damage.
/// </summary>
public class GoldTinkerBoss : EnemyBoss
{
	public GoldTinkerBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldTinker");
		location = textManager.GetText("EnemyBossLocation_GoldTinker");
		name = textManager.GetText( "EnemyBossName_GoldTinker" );
		speech = textManager.GetText("EnemyBossSpeech_GoldTinker");
		spriteNumber = 8199;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Starts full at twice the base maximum, 10 becoming 20.
		Health = HealthMax;
	}
}
