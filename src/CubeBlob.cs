/// <summary>
/// A cube blob enemy that carries a PhysicalResistEffect built with 50 and 100 and, after the base
/// setup, has more health and less damage: base health 25 gives 37, and damage 9 gives 7.
/// </summary>
public class CubeBlob : EnemyBase
{
	public CubeBlob(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_CubeBlob" );
		spriteNumber = 8193;
		hueShift = 0.5f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 150%, truncated.
		HealthMax = (int)(HealthMax * 1.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
