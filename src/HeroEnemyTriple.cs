/// <summary>
/// A regular enemy with sprite 5134 at hue shift 0.55 and FirstStrikeEffect.
/// </summary>
public class HeroEnemyTriple : EnemyBase
{
	public HeroEnemyTriple(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_HeroEnemyTriple" );
		spriteNumber = 5134;
		hueShift = 0.55f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
	}
}
