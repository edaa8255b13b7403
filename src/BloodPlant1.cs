/// <summary>
/// First of the five blood plants: shared sprite 5127, hue shift 0.9.
/// </summary>
public class BloodPlant1 : BloodPlantBase
{
	public BloodPlant1(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BloodPlant1" );
		spriteNumber = 5127;
		hueShift = 0.9f;
	}
}
