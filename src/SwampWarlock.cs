/// <summary>
/// Magic-damage enemy with a poison strike; its setup scales base health to 90% and refills it, so
/// 31 becomes 27.
/// </summary>
public class SwampWarlock : EnemyBase
{
	public SwampWarlock(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SwampWarlock" );
		spriteNumber = 5124;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
}
