/// <summary>
/// An undead enemy whose base-class health and damage are both scaled down and truncated after
/// setup, with health refilled to the new maximum, e.g. 25 health gives 22.
/// </summary>
public class EasyPaladinZombie : EnemyBase
{
	public EasyPaladinZombie(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyPaladinZombie" );
		spriteNumber = 5121;

		Effects.AddEffect(typeof(UndeadEffect));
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
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
