/// <summary>
/// Plant enemy with poison strikes whose maximum health is doubled after the base life setup.
/// </summary>
public class PoisonSpoonPlant : PlantBase
{
	public PoisonSpoonPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PoisonSpoonPlant" );
		spriteNumber = 5129;
		hueShift = 0.25f;

		// Spoon plants are twice as tough.
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Starts the plant at full doubled health, e.g. a base maximum of 10 gives 20 of 20.
		Health = HealthMax;
	}
}
