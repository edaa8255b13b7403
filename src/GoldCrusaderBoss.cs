/// <summary>
/// Gold crusader boss on sprite 8199, with separate physical and magic resist instances, each built
/// with 25 and 100. SetupLife runs the base setup, doubles HealthMax (60 to 120) and sets Health to
/// the new maximum so it starts full. Damage keeps its base value.
/// </summary>
public class GoldCrusaderBoss : EnemyBoss
{
	public GoldCrusaderBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldCrusader");
		location = textManager.GetText("EnemyBossLocation_GoldCrusader");
		name = textManager.GetText( "EnemyBossName_GoldCrusader" );
		speech = textManager.GetText("EnemyBossSpeech_GoldCrusader");
		spriteNumber = 8199;
		hueShift = 0.12f;

		// GoldCrusaderHandler adds death protection while the player lacks momentum.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
