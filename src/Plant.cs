/// <summary>
/// Same name and sprite that PlantBase already sets; nothing else is added.
/// </summary>
public class Plant : PlantBase
{
	public Plant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Plant" );
		spriteNumber = 5127;
	}
}
