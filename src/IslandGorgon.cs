/// <summary>
/// An enemy with a death-gaze strike at 0.5 that deals nine tenths of its base damage, truncated;
/// for example 15 becomes 13.
/// </summary>
public class IslandGorgon : EnemyBase
{
	public IslandGorgon(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_IslandGorgon" );
		spriteNumber = 5132;
		hueShift = 0.5f;

		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 0.5f));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
