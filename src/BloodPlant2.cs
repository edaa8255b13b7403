/// <summary>
/// Second of the five blood plants: shared sprite 5127, hue shift 0.8.
/// </summary>
public class BloodPlant2 : BloodPlantBase
{
	public BloodPlant2(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BloodPlant2" );
		spriteNumber = 5127;
		hueShift = 0.8f;
	}
}
