/// <summary>
/// A troll on sprite 8194 with FastRegenEffect and a 25 physical resist; health is scaled by 1.1
/// and damage by 0.9, each truncated, e.g. 25 health gives 27 and 10 damage gives 9.
/// </summary>
public class DesertTroll : EnemyBase
{
	public DesertTroll(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_DesertTroll" );
		spriteNumber = 8194;
		hueShift = 0.08f;

		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 110%, truncated.
		HealthMax = (int)(HealthMax * 1.1f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
