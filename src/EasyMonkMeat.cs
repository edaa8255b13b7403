/// <summary>
/// An enemy whose base-class stats are scaled after setup: health up by a fifth and refilled to the
/// new maximum (50 becomes 60), damage cut to 70%.
/// </summary>
public class EasyMonkMeat : EnemyBase
{
	public EasyMonkMeat(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyMonkMeat" );
		spriteNumber = 5122;
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 120%, truncated.
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 70%, truncated.
		Damage = (int)(Damage * 0.7f);
	}
}
