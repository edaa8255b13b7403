/// <summary>
/// A bandit enemy that carries WeakenStrikeEffect and deals 80 percent of its base damage.
/// </summary>
public class ThrallBandit : EnemyBase
{
	public ThrallBandit(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ThrallBandit" );
		spriteNumber = 5134;
		hueShift = 0.5f;

		Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupDamage ()
	{
		// Example: a base of 12 gives 9.6, which truncates to 9.
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
