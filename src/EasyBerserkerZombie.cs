/// <summary>
/// An easy enemy carrying the undead effect, whose base damage is cut to 80% and truncated, e.g. 17
/// becomes 13.
/// </summary>
public class EasyBerserkerZombie : EnemyBase
{
	public EasyBerserkerZombie(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyBerserkerZombie" );
		spriteNumber = 5121;

		Effects.AddEffect(typeof(UndeadEffect));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
