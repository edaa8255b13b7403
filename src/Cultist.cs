/// <summary>
/// A cultist with magic damage and curse strike effects whose health, after the base setup, is
/// lowered and refilled, so 25 becomes 22.
/// </summary>
public class Cultist : EnemyBase
{
	public Cultist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Cultist" );
		spriteNumber = 5124;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
}
