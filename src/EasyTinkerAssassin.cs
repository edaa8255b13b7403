/// <summary>
/// An enemy with a first strike effect; its base-class health is scaled by 0.7 (15 becomes 10) and
/// refilled, and its damage is scaled by 0.9, both truncated.
/// </summary>
public class EasyTinkerAssassin : EnemyBase
{
	public EasyTinkerAssassin(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyTinkerAssassin" );
		spriteNumber = 5134;
		hueShift = 0.7f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 70%, truncated.
		HealthMax = (int)(HealthMax * 0.7f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
