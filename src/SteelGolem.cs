/// <summary>
/// Enemy with a 50 physical resistance (limit 100) and the bloodless effect; its setup scales base
/// health to 140% and damage to 90%.
/// </summary>
public class SteelGolem : EnemyBase
{
	public SteelGolem(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SteelGolem" );
		spriteNumber = 8192;
		hueShift = 0.6f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 140%, truncated.
		HealthMax = (int)(HealthMax * 1.4f);
		// Refilled after scaling, so a base of 50 starts at 70.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
