/// <summary>
/// An undead, fast-regenerating enemy that keeps the base health and damage.
/// </summary>
public class Vampire : EnemyBase
{
	public Vampire(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Vampire" );
		spriteNumber = 5126;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
	}
}
