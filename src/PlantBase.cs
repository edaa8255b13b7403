/// <summary>
/// Base of every plant. Plants are spawned at level 11 as scenery in swamps and gardens, so their
/// health and damage do not follow the level: a fixed 6 health and 2 damage before subclass
/// scaling. Spells do not hurt them and they give no experience.
/// </summary>
public class PlantBase : EnemyBase
{
	public PlantBase(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Plant" );
		spriteNumber = 5127;

		Effects.AddEffect(typeof(ImmuneMagicEffect));
		Effects.AddEffect(typeof(NoExperienceEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		HealthMax = 6;
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		Damage = 2;
	}
}
