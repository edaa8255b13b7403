/// <summary>
/// A plant enemy given WeakenStrikeEffect, tinted with a 0.1 hue shift.
/// </summary>
public class ErodePlant : PlantBase
{
	public ErodePlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ErodePlant" );
		spriteNumber = 5127;
		hueShift = 0.1f;

		Effects.AddEffect(typeof(WeakenStrikeEffect));
	}
}
