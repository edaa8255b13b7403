/// <summary>
/// A boss form of MinerGoblin: the same sprite number, hue shift, FirstStrikeEffect and
/// PhysicalResistEffect(25f, 100), with its texts under the MineGoblin keys. Health doubles (45
/// becomes 90), and damage rises to 110%, truncated, so 10 becomes 11.
/// </summary>
public class MineGoblinBoss : EnemyBoss
{
	public MineGoblinBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_MineGoblin");
		location = textManager.GetText("EnemyBossLocation_MineGoblin");
		name = textManager.GetText( "EnemyBossName_MineGoblin" );
		speech = textManager.GetText("EnemyBossSpeech_MineGoblin");
		spriteNumber = 5123;
		hueShift = 0.1f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
