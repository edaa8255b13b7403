/// <summary>
/// A tutorial goat with damage cut to 80%, truncated: 9 becomes 7.
/// </summary>
public class TutorialGoat02 : EnemyBase
{
	public TutorialGoat02(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialGoat02" );
		spriteNumber = 5120;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
