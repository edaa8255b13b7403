/// <summary>
/// A tutorial goat with damage halved and truncated: 7 becomes 3.
/// </summary>
public class TutorialGoat01 : EnemyBase
{
	public TutorialGoat01(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialGoat01" );
		spriteNumber = 5120;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 50%, truncated.
		Damage = (int)(Damage * 0.5f);
	}
}
