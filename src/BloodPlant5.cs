/// <summary>
/// Fifth of the five blood plants: shared sprite 5127, hue shift 0.5.
/// </summary>
public class BloodPlant5 : BloodPlantBase
{
	public BloodPlant5(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BloodPlant5" );
		spriteNumber = 5127;
		hueShift = 0.5f;
	}
}
