/// <summary>
/// An undead boss whose strikes poison and curse, with health at 250% and damage at 90% of the
/// base, so 25 damage becomes 22.5, truncated to 22.
/// </summary>
public class SilverPriestBoss : EnemyBoss
{
	public SilverPriestBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverPriest");
		location = textManager.GetText("EnemyBossLocation_SilverPriest");
		name = textManager.GetText( "EnemyBossName_SilverPriest" );
		speech = textManager.GetText("EnemyBossSpeech_SilverPriest");
		spriteNumber = 5121;
		hueShift = 0.6f;

		// Unlike the paladin and the shade, it gets no BloodlessEffect.
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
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
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
