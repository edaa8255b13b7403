/// <summary>
/// An acid blob enemy: corrosive, resists physical damage, and deals nine tenths of its base
/// damage.
/// </summary>
public class AcidBlob : EnemyBase
{
	public AcidBlob(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_AcidBlob" );
		spriteNumber = 8193;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(CorrosiveEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupDamage ()
	{
		// The base value comes first so the scaling applies to it. For example, 15 becomes 13.5,
		// stored as 13.
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
