public class ManaBurnHornPlant : PlantBase
{
	public ManaBurnHornPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ManaBurnHornPlant" );
		spriteNumber = 5130;
		hueShift = 0.5f;

		// Horn plants strike first and twice as hard.
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 200%, truncated.
		Damage = (int)(Damage * 2f);
	}
}
