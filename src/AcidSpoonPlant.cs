public class AcidSpoonPlant : PlantBase
{
	public AcidSpoonPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_AcidSpoonPlant" );
		spriteNumber = 5128;
		hueShift = 0.25f;

		// Spoon plants are twice as tough.
		Effects.AddEffect(typeof(CorrosiveEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
