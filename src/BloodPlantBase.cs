/// <summary>
/// Base of the five blood plants of the vampire chef's garden; the handler counts only its
/// subclasses, in the order they are cut down.
/// </summary>
public class BloodPlantBase : PlantBase
{
	public BloodPlantBase(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BloodPlantBase" );
		hueShift = 0.95f;
	}
}
