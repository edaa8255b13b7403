/// <summary>
/// An undead, bloodless enemy with curse strikes, drawn with sprite 8198 at hue 0.8, whose health
/// is cut to 80% after the base setup.
/// </summary>
public class Shade : EnemyBase
{
	public Shade(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Shade" );
		spriteNumber = 8198;
		hueShift = 0.8f;

		Effects.AddEffect(typeof(CurseStrikeEffect));
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}
}
