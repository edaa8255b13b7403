/// <summary>
/// Gold paladin boss on sprite 8198 with undead, bloodless and curse strike effects, plus a magic
/// resist instance built with 50 and 100. SetupLife triples the base HealthMax (30 to 90) and
/// refills Health. Damage stays at its base value.
/// </summary>
public class GoldPaladinBoss : EnemyBoss
{
	public GoldPaladinBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldPaladin");
		location = textManager.GetText("EnemyBossLocation_GoldPaladin");
		name = textManager.GetText( "EnemyBossName_GoldPaladin" );
		speech = textManager.GetText("EnemyBossSpeech_GoldPaladin");
		spriteNumber = 8198;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
