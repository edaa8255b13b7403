public class ThiefTreasure : EnemyBase
{
	public ThiefTreasure(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ThiefTreasure" );
		spriteNumber = 5134;
		hueShift = 0.25f;

		// A thief's stash: it carries an item and fights back with nothing.
		Effects.AddEffect(typeof(NoExperienceEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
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
		// Never hits back.
		Damage = 0;
	}
}
