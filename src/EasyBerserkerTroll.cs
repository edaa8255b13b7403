/// <summary>
/// An easy troll with fast regeneration. Maximum health is cut to 90% and refilled, e.g. 15 becomes
/// 13, and damage to 80%, e.g. 17 becomes 13.
/// </summary>
public class EasyBerserkerTroll : EnemyBase
{
	public EasyBerserkerTroll(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyBerserkerTroll" );
		spriteNumber = 8194;
		hueShift = 0.17f;

		Effects.AddEffect(typeof(FastRegenEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
