/// <summary>
/// A tutorial goo with a physical resist effect built from 50 and 100, and damage cut to 80%,
/// truncated: 6 becomes 4.
/// </summary>
public class TutorialGoo : EnemyBase
{
	public TutorialGoo(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialGoo" );
		spriteNumber = 8193;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
