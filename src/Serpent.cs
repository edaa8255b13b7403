/// <summary>
/// Enemy with base stats whose strikes poison.
/// </summary>
public class Serpent : EnemyBase
{
	public Serpent(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Serpent" );
		spriteNumber = 5125;

		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}
}
