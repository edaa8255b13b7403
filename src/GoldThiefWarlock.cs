/// <summary>
/// A regular enemy with sprite 5124 at hue shift 0.12 carrying MagicDamageEffect and
/// ManaBurnStrikeEffect, at 90% health and base damage.
/// </summary>
public class GoldThiefWarlock : EnemyBase
{
	public GoldThiefWarlock(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_GoldThiefWarlock" );
		spriteNumber = 5124;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
}
