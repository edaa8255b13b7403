public class MeatMan : EnemyBase
{
	public MeatMan(int _level)
		:base( _level)
	{
		// Slow and soft: more health, less damage.
		name = textManager.GetText( "EnemyName_MeatMan" );
		spriteNumber = 5122;
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 140%, truncated.
		HealthMax = (int)(HealthMax * 1.4f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
