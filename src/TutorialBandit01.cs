/// <summary>
/// A tutorial bandit scaled by level, then halved in both health and damage, truncating: 45 health
/// and 9 damage give 22 and 4.
/// </summary>
public class TutorialBandit01 : EnemyBase
{
	public TutorialBandit01(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialBandit01" );
		spriteNumber = 5134;
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 50%, truncated.
		HealthMax = (int)(HealthMax * 0.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 50%, truncated.
		Damage = (int)(Damage * 0.5f);
	}
}
