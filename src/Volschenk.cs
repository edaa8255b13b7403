/// <summary>
/// A boss with double the base health and resistance effects of 25 against both physical and magic
/// damage, each built with 100 as its last argument.
/// </summary>
public class Volschenk : EnemyBoss
{
	public Volschenk(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Volschenk");
		location = textManager.GetText("EnemyBossLocation_Volschenk");
		name = textManager.GetText( "EnemyBossName_Volschenk" );
		speech = textManager.GetText("EnemyBossSpeech_Volschenk");
		spriteNumber = 5134;
		hueShift = 0.65f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Refills after the doubling, so the boss starts at full health, e.g. 60 becomes 120.
		Health = HealthMax;
	}
}
