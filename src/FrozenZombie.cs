/// <summary>
/// An undead enemy with magic resistance, 120% of base health and 80% of base damage, each
/// truncated: base 50 health gives 60, and base 7 damage gives 5. Health is refilled to the new
/// maximum.
/// </summary>
public class FrozenZombie : EnemyBase
{
	public FrozenZombie(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_FrozenZombie" );
		spriteNumber = 5121;
		hueShift = 0.55f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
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
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
