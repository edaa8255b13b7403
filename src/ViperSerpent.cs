/// <summary>
/// A poisonous serpent with first strike, 80% of base health and 110% of base damage, both
/// truncated, e.g. health 50 becomes 40.
/// </summary>
public class ViperSerpent : EnemyBase
{
	public ViperSerpent(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ViperSerpent" );
		spriteNumber = 5125;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
