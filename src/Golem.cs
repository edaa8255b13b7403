/// <summary>
/// A regular enemy with sprite 8192, a 50/100 MagicResistEffect and BloodlessEffect, at 125% health
/// and 90% damage; it sets no hue shift.
/// </summary>
public class Golem : EnemyBase
{
	public Golem(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Golem" );
		spriteNumber = 8192;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 125%, truncated.
		HealthMax = (int)(HealthMax * 1.25f);
		// Starts full; a base maximum of 8 becomes 10.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
