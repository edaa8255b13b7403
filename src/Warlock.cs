/// <summary>
/// A caster enemy that deals magic damage, with 90% of base health and 110% of base damage, both
/// truncated, e.g. health 50 becomes 45.
/// </summary>
public class Warlock : EnemyBase
{
	public Warlock(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Warlock" );
		spriteNumber = 5124;

		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
