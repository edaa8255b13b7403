/// <summary>
/// The warlock as a boss, adding curse strikes to its magic damage, with double health, 110% damage
/// and a new WarlockHead as its drop.
/// </summary>
public class WarlockBoss : EnemyBoss
{
	public WarlockBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Warlock");
		location = textManager.GetText("EnemyBossLocation_Warlock");
		name = textManager.GetText( "EnemyBossName_Warlock" );
		speech = textManager.GetText("EnemyBossSpeech_Warlock");
		spriteNumber = 5124;
		hueShift = 0.15f;
		dropItem = new WarlockHead();

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Refills to the doubled maximum so the boss starts at full health, e.g. 70 becomes 140.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
