/// <summary>
/// An undead, corrosive enemy whose damage is 90% of the base, cut to a whole number; e.g. 15
/// becomes 13.
/// </summary>
public class SlimeZombie : EnemyBase
{
	public SlimeZombie(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SlimeZombie" );
		spriteNumber = 5121;
		hueShift = 0.75f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(CorrosiveEffect));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
