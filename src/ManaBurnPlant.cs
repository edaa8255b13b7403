/// <summary>
/// A plant enemy of the given level whose strikes burn the player's mana.
/// </summary>
public class ManaBurnPlant : PlantBase
{
	public ManaBurnPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_ManaBurnPlant" );
		spriteNumber = 5130;

		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}
}
