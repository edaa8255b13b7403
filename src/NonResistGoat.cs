public class NonResistGoat : EnemyBase
{
	public NonResistGoat(int _level)
		:base( _level)
	{
		// A goat without the usual magic resist.
		name = textManager.GetText( "EnemyName_NonResistGoat" );
		spriteNumber = 5120;
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
}
