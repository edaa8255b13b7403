/// <summary>
/// A fragile, hard-hitting enemy with first strike, BloodlessEffect and a MagicResistEffect made
/// with 50f and 100. Its health is 60% and its damage 130% of the base, each truncated; e.g. health
/// 50 becomes 30.
/// </summary>
public class SorcererBlade : EnemyBase
{
	public SorcererBlade(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SorcererBlade" );
		spriteNumber = 8199;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 60%, truncated.
		HealthMax = (int)(HealthMax * 0.6f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 130%, truncated.
		Damage = (int)(Damage * 1.3f);
	}
}
