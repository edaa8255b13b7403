/// <summary>
/// Berserker boss: the shared 5134 sprite with a 0.2 hue shift, an enrage effect that triggers at
/// half health, and first strike, with health and damage raised once the base values are set.
/// </summary>
public class BerserkerBoss : EnemyBoss
{
	public BerserkerBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Berserker");
		location = textManager.GetText("EnemyBossLocation_Berserker");
		name = textManager.GetText( "EnemyBossName_Berserker" );
		speech = textManager.GetText("EnemyBossSpeech_Berserker");
		spriteNumber = 5134;
		hueShift = 0.2f;

		// Enrages once health falls to 50% of HealthMax.
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Refills Health after the raise. For example, a base of 30 becomes 75 and Health starts
		// at 75.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
