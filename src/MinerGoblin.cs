/// <summary>
/// A common mine goblin with FirstStrikeEffect and PhysicalResistEffect(25f, 100), sharing its
/// sprite number and hue shift with MineGoblinBoss. Health and damage each rise to 110%, truncated,
/// so 47 health becomes 51.
/// </summary>
public class MinerGoblin : EnemyBase
{
	public MinerGoblin(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_MinerGoblin" );
		spriteNumber = 5123;
		hueShift = 0.1f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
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
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
