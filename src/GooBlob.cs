/// <summary>
/// A regular enemy with sprite 8193 and a 25/100 PhysicalResistEffect, dealing 80% damage with base
/// health and no hue shift.
/// </summary>
public class GooBlob : EnemyBase
{
	public GooBlob(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_GooBlob" );
		spriteNumber = 8193;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
