/// <summary>
/// An ordinary enemy with a curse strike. Its damage is truncated to 70% of the base value, so 10
/// becomes 7 and 9 becomes 6.
/// </summary>
public class Bandit : EnemyBase
{
	public Bandit( int _level)
	:base( _level)
	{
		name = textManager.GetText( "EnemyName_Bandit" );
		spriteNumber = 5134;
		
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}
	
	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		Damage = (int)(Damage * 0.7);
	}
}
