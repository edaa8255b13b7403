/// <summary>
/// The second naga prince boss has first strike and 25 magic and physical resistance. Its health
/// rises to 250% and its damage to 110%, each truncated.
/// </summary>
public class NagaPrinceBoss02 : EnemyBoss
{
	public NagaPrinceBoss02(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_NagaPrince02");
		location = textManager.GetText("EnemyBossLocation_NagaPrince02");
		name = textManager.GetText( "EnemyBossName_NagaPrince02" );
		speech = textManager.GetText("EnemyBossSpeech_NagaPrince02");
		spriteNumber = 5133;
		hueShift = 0.35f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
