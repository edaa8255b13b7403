/// <summary>
/// A regular enemy with sprite 8193 at hue shift 0.12 and a 75/100 PhysicalResistEffect, at 110%
/// health and 80% damage.
/// </summary>
public class GoldSorcererGooBlob : EnemyBase
{
	public GoldSorcererGooBlob(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_GoldSorcererGooBlob" );
		spriteNumber = 8193;
		hueShift = 0.12f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 75f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 110%, truncated.
		HealthMax = (int)(HealthMax * 1.1f);
		// Starts full; a base maximum of 10 becomes 11.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
