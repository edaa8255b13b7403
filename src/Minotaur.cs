/// <summary>
/// A common minotaur with FirstStrikeEffect. Its health and damage both go to 110%, truncated, so a
/// base of 25 becomes 27.
/// </summary>
public class Minotaur : EnemyBase
{
	public Minotaur(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Minotaur" );
		spriteNumber = 8200;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 110%, truncated.
		HealthMax = (int)(HealthMax * 1.1f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
