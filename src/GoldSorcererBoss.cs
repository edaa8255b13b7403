/// <summary>
/// A boss with the GoldSorcerer texts and sprite 5124 at hue shift 0.12, carrying
/// MagicDamageEffect, at 300% health with base damage.
/// </summary>
public class GoldSorcererBoss : EnemyBoss
{
	public GoldSorcererBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldSorcerer");
		location = textManager.GetText("EnemyBossLocation_GoldSorcerer");
		name = textManager.GetText( "EnemyBossName_GoldSorcerer" );
		speech = textManager.GetText("EnemyBossSpeech_GoldSorcerer");
		spriteNumber = 5124;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		// Magic resist of 75, against 50 for GoldWarlordBoss and 25 for the numbered warlords.
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 75f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
