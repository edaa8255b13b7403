/// <summary>
/// A cowardly enemy whose base-class health is scaled by 0.7 (15 becomes 10) and refilled to the
/// new maximum, and whose damage is scaled by 0.8, both truncated.
/// </summary>
public class EasyTinkerThief : EnemyBase
{
	public EasyTinkerThief(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyTinkerThief" );
		spriteNumber = 5134;
		hueShift = 0.35f;

		Effects.AddEffect(typeof(CowardlyEffect));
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
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
