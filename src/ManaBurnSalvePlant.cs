public class ManaBurnSalvePlant : PlantBase
{
	public ManaBurnSalvePlant(int _level)
		:base( _level)
	{
		// A salve plant: harmless, it never hits back.
		name = textManager.GetText( "EnemyName_ManaBurnSalvePlant" );
		spriteNumber = 5130;
		hueShift = 0.6f;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Never hits back.
		Damage = 0;
	}
}
