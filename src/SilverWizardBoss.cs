/// <summary>
/// Builds a boss that deals magic damage and carries a MagicResistEffect made with 50f and 100. Its
/// health is raised to 2.5 times the base, and its damage is left as the base sets it.
/// </summary>
public class SilverWizardBoss : EnemyBoss
{
	public SilverWizardBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverWizard");
		location = textManager.GetText("EnemyBossLocation_SilverWizard");
		name = textManager.GetText( "EnemyBossName_SilverWizard" );
		speech = textManager.GetText("EnemyBossSpeech_SilverWizard");
		spriteNumber = 5133;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Setting Health after scaling starts the boss at full; base 30 gives (int)75.0 = 75.
		Health = HealthMax;
	}
}
