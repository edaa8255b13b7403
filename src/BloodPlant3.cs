/// <summary>
/// Third of the five blood plants: shared sprite 5127, hue shift 0.7.
/// </summary>
public class BloodPlant3 : BloodPlantBase
{
	public BloodPlant3(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BloodPlant3" );
		spriteNumber = 5127;
		hueShift = 0.7f;
	}
}
