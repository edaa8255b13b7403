/// <summary>
/// The goo blob as a boss: its sprite at hue shift 0.15, a GooBlobHead as dropItem, a
/// PhysicalResistEffect of 50 against the blob's 25, 250% health and 90% damage.
/// </summary>
public class GooBlobBoss : EnemyBoss
{
	public GooBlobBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GooBlob");
		location = textManager.GetText("EnemyBossLocation_GooBlob");
		name = textManager.GetText( "EnemyBossName_GooBlob" );
		speech = textManager.GetText("EnemyBossSpeech_GooBlob");
		spriteNumber = 8193;
		hueShift = 0.15f;
		dropItem = new GooBlobHead();

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Starts full; a base maximum of 10 becomes 25.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
