/// <summary>
/// A weaker goat enemy with 80% of the base health and 90% of the base damage, which gains a
/// BerserkerEffect that enrages it at half health.
/// </summary>
public class EasyBerserkerGoat : EnemyBase
{
	public EasyBerserkerGoat(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyBerserkerGoat" );
		spriteNumber = 5120;

		// Enrages once health falls to 50% of HealthMax.
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		// Health is reset to the reduced maximum so the goat starts at full health; a base of 100
		// becomes 80.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
