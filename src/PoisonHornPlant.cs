public class PoisonHornPlant : PlantBase
{
	public PoisonHornPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PoisonHornPlant" );
		spriteNumber = 5129;
		hueShift = 0.5f;

		// Horn plants strike first and twice as hard.
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 200%, truncated.
		Damage = (int)(Damage * 2f);
	}
}
