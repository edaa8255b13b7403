/// <summary>
/// A plain enemy whose base-class health and damage are both scaled by 0.8 and truncated, with
/// health refilled to the new maximum; 25 health becomes 20.
/// </summary>
public class EasyThiefBandit : EnemyBase
{
	public EasyThiefBandit(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyThiefBandit" );
		spriteNumber = 5134;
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
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
