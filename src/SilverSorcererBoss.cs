/// <summary>
/// A boss dealing magic damage with 50 magic resistance given 100, twice the paladin's figure, and
/// health at 250% of the base, so 41 becomes 102.5, truncated to 102.
/// </summary>
public class SilverSorcererBoss : EnemyBoss
{
	public SilverSorcererBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverSorcerer");
		location = textManager.GetText("EnemyBossLocation_SilverSorcerer");
		name = textManager.GetText( "EnemyBossName_SilverSorcerer" );
		speech = textManager.GetText("EnemyBossSpeech_SilverSorcerer");
		spriteNumber = 5124;
		hueShift = 0.65f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
