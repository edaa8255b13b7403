/// <summary>
/// The first naga prince boss has first strike and 25 magic resistance, but no physical resistance.
/// Its health is doubled after the base setup. Example: 45 becomes 90.
/// </summary>
public class NagaPrinceBoss01 : EnemyBoss
{
	public NagaPrinceBoss01(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_NagaPrince01");
		location = textManager.GetText("EnemyBossLocation_NagaPrince01");
		name = textManager.GetText( "EnemyBossName_NagaPrince01" );
		speech = textManager.GetText("EnemyBossSpeech_NagaPrince01");
		spriteNumber = 5133;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Health is set to the new maximum, so the boss starts at full.
		Health = HealthMax;
	}
}
