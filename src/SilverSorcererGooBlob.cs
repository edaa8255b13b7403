/// <summary>
/// An enemy with the sorcerer's hue 0.65 and 50 physical resistance given 100, its damage cut to
/// 80%: 12 becomes 9.6, truncated to 9.
/// </summary>
public class SilverSorcererGooBlob : EnemyBase
{
	public SilverSorcererGooBlob(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SilverSorcererGooBlob" );
		spriteNumber = 8193;
		hueShift = 0.65f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
