/// <summary>
/// Magic-damage enemy with a weakening strike; its setup scales base health to 90%, truncated, so
/// 25 becomes 22.
/// </summary>
public class Succubus : EnemyBase
{
	public Succubus(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Succubus" );
		spriteNumber = 5126;
		hueShift = 0.9f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(WeakenStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
}
