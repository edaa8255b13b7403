/// <summary>
/// An enemy with magic damage and curse strike effects; its base-class health is scaled by 0.8 (25
/// becomes 20) and refilled, and its damage is scaled by 0.9, both truncated.
/// </summary>
public class EasyPriestWarlock : EnemyBase
{
	public EasyPriestWarlock(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasyPriestWarlock" );
		spriteNumber = 5124;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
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
