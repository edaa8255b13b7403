/// <summary>
/// A plant enemy whose only added effect is CorrosiveEffect.
/// </summary>
public class AcidPlant : PlantBase
{
	public AcidPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_AcidPlant" );
		spriteNumber = 5128;

		Effects.AddEffect(typeof(CorrosiveEffect));
	}
}
