public class AcidHornPlant : PlantBase
{
	public AcidHornPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_AcidHornPlant" );
		spriteNumber = 5128;
		hueShift = 0.5f;

		// Horn plants strike first and twice as hard.
		Effects.AddEffect(typeof(CorrosiveEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 200%, truncated.
		Damage = (int)(Damage * 2f);
	}
}
