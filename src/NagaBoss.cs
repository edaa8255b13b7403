/// <summary>
/// A boss naga that shares Naga's sprite with a hue shift. It drops a NagaHead and has 25 magic and
/// physical resistance plus first strike.
/// </summary>
public class NagaBoss : EnemyBoss
{
	public NagaBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Naga");
		location = textManager.GetText("EnemyBossLocation_Naga");
		name = textManager.GetText( "EnemyBossName_Naga" );
		speech = textManager.GetText("EnemyBossSpeech_Naga");
		spriteNumber = 5133;
		hueShift = 0.15f;
		dropItem = new NagaHead();

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 220%, truncated.
		HealthMax = (int)(HealthMax * 2.2f);
		// Health is refilled to the raised maximum. Example: a base of 50 becomes 110.
		Health = HealthMax;
	}
}
