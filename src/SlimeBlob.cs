public class SlimeBlob : EnemyBase
{
	public SlimeBlob(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SlimeBlob" );
		spriteNumber = 8193;
		hueShift = 0.7f;

		// Each hit that leaves it alive splits off a goo blob.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
		Effects.AddEffectInstance(typeof(SpawnEffect), new SpawnEffect(Effects, typeof(GooBlob)));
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
