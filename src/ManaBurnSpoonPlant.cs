/// <summary>
/// A levelled plant enemy whose strikes burn mana and whose life doubles in SetupLife.
/// </summary>
public class ManaBurnSpoonPlant : PlantBase
{
	public ManaBurnSpoonPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ManaBurnSpoonPlant" );
		spriteNumber = 5130;
		hueShift = 0.25f;

		// Spoon plants are twice as tough.
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Health is reset to the new maximum, so the plant starts at full health.
		Health = HealthMax;
	}
}
