/// <summary>
/// An easy enemy that deals magic damage. Maximum health becomes 80% and is refilled, e.g. 17
/// becomes 13, and damage becomes 90%, e.g. 15 becomes 13.
/// </summary>
public class EasyBerserkerWarlock : EnemyBase
{
	public EasyBerserkerWarlock(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyBerserkerWarlock" );
		spriteNumber = 5124;

		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
