/// <summary>
/// A tutorial goblin scaled by level, with the first strike effect.
/// </summary>
public class TutorialGoblin01 : EnemyBase
{
	public TutorialGoblin01(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialGoblin01" );
		spriteNumber = 5123;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}
}
