/// <summary>
/// An enemy holding its own physical resist effect instance; its base-class health is scaled by 0.9
/// and truncated (25 becomes 22), then refilled, and its damage is scaled by 0.8.
/// </summary>
public class EasySorcererGooBlob : EnemyBase
{
	public EasySorcererGooBlob(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_EasySorcererGooBlob" );
		spriteNumber = 8193;
		hueShift = 0.6f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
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
