/// <summary>
/// A regular enemy with sprite 5134 at hue shift 0.12 that adds CurseStrikeEffect and
/// FirstStrikeEffect, at 90% health and 80% damage.
/// </summary>
public class GoldThiefBandit : EnemyBase
{
	public GoldThiefBandit(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_GoldThiefBandit" );
		spriteNumber = 5134;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(CurseStrikeEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		// Starts full; a base maximum of 15 truncates to 13.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
