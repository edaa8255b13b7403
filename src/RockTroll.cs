/// <summary>
/// Enemy that regenerates fast, resists physical damage at a stack of 50, and has 120% health and
/// 85% damage.
/// </summary>
public class RockTroll : EnemyBase
{
	public RockTroll(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_RockTroll" );
		spriteNumber = 8194;

		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 120%, truncated.
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		// E.g. a base damage of 10 gives 8, as 8.5 truncates.
		base.SetupDamage ();
		// Damage 85%, truncated.
		Damage = (int)(Damage * 0.85f);
	}
}
