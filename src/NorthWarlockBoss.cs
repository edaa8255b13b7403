/// <summary>
/// Northern warlock boss: the constructor sets its texts, sprite and hue and gives it magic damage
/// and a magic resist effect, and SetupLife scales the base's maximum health up.
/// </summary>
public class NorthWarlockBoss : EnemyBoss
{
	public NorthWarlockBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_NorthWarlock");
		location = textManager.GetText("EnemyBossLocation_NorthWarlock");
		name = textManager.GetText( "EnemyBossName_NorthWarlock" );
		speech = textManager.GetText("EnemyBossSpeech_NorthWarlock");
		spriteNumber = 5124;
		hueShift = 0.55f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Refills health to the raised maximum, so the boss starts at full: a base maximum of 41
		// gives 102.
		Health = HealthMax;
	}
}
