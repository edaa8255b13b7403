/// <summary>
/// Plant enemy with poisoning strikes and PlantBase damage, no first strike.
/// </summary>
public class PoisonPlant : PlantBase
{
	public PoisonPlant(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PoisonPlant" );
		spriteNumber = 5129;

		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}
}
