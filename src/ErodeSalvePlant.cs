public class ErodeSalvePlant : PlantBase
{
	public ErodeSalvePlant(int _level)
		:base( _level)
	{
		// A salve plant: harmless, it never hits back.
		name = textManager.GetText( "EnemyName_ErodeSalvePlant" );
		spriteNumber = 5127;
		hueShift = 0.6f;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Never hits back.
		Damage = 0;
	}
}
