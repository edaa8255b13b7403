public class BarbPlant : PlantBase
{
	public BarbPlant(int _level)
		:base( _level)
	{
		// No strike effect: its barbs simply hit harder.
		name = textManager.GetText( "EnemyName_BarbPlant" );
		spriteNumber = 5131;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 300%, truncated.
		Damage = (int)(Damage * 3f);
	}
}
