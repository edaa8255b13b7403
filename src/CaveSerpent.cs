/// <summary>
/// An enemy with poison strikes, a MagicResistEffect built with 25f and 100, and a tenth more
/// health.
/// </summary>
public class CaveSerpent : EnemyBase
{
	public CaveSerpent(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_CaveSerpent" );
		spriteNumber = 5125;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 110%, truncated.
		HealthMax = (int)(HealthMax * 1.1f);
		// Health is refilled to the raised maximum.
		Health = HealthMax;
	}
}
