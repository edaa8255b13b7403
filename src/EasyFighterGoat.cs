public class EasyFighterGoat : EnemyBase
{
	public EasyFighterGoat(int _level)
		:base( _level)
	{
		// A plain goat: no magic resist.
		name = textManager.GetText( "EnemyName_EasyFighterGoat" );
		spriteNumber = 5120;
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
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
