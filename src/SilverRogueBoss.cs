/// <summary>
/// A boss that strikes first and is cowardly, with health at 250% and damage at 110% of the base,
/// so 10 damage becomes 11 and 14 becomes 15.4, truncated to 15.
/// </summary>
public class SilverRogueBoss : EnemyBoss
{
	public SilverRogueBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverRogue");
		location = textManager.GetText("EnemyBossLocation_SilverRogue");
		name = textManager.GetText( "EnemyBossName_SilverRogue" );
		speech = textManager.GetText("EnemyBossSpeech_SilverRogue");
		spriteNumber = 8200;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(CowardlyEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
