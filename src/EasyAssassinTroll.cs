/// <summary>
/// An easy troll that regenerates fast and is cowardly. SetupDamage cuts base damage to 80%,
/// truncated, e.g. 17 becomes 13.
/// </summary>
public class EasyAssassinTroll : EnemyBase
{
	public EasyAssassinTroll(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyAssassinTroll" );
		spriteNumber = 8194;
		hueShift = 0.17f;

		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffect(typeof(CowardlyEffect));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
