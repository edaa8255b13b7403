/// <summary>
/// The minotaur as a boss, under the EnemyBoss*_Minotaur text keys, with the Minotaur's sprite
/// number, a hue shift, FirstStrikeEffect and a BerserkerEffect. Health is multiplied by 2.5, so 45
/// becomes 112, and damage by 1.1, so 20 becomes 22.
/// </summary>
public class MinotaurBoss : EnemyBoss
{
	public MinotaurBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Minotaur");
		location = textManager.GetText("EnemyBossLocation_Minotaur");
		name = textManager.GetText( "EnemyBossName_Minotaur" );
		speech = textManager.GetText("EnemyBossSpeech_Minotaur");
		spriteNumber = 8200;
		hueShift = 0.15f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		// Enrages once health falls to 50% of HealthMax.
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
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
