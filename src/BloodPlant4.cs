/// <summary>
/// Fourth of the five blood plants: shared sprite 5127, hue shift 0.6.
/// </summary>
public class BloodPlant4 : BloodPlantBase
{
	public BloodPlant4(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BloodPlant4" );
		spriteNumber = 5127;
		hueShift = 0.6f;
	}
}
