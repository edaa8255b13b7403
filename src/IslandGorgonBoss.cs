/// <summary>
/// The boss form of the same enemy: a death-gaze strike at 1, a magic resist effect, two and a half
/// times the life and nine tenths the damage.
/// </summary>
public class IslandGorgonBoss : EnemyBoss
{
	public IslandGorgonBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_IslandGorgon");
		location = textManager.GetText("EnemyBossLocation_IslandGorgon");
		name = textManager.GetText( "EnemyBossName_IslandGorgon" );
		speech = textManager.GetText("EnemyBossSpeech_IslandGorgon");
		spriteNumber = 5132;
		hueShift = 0.5f;

		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 1f));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		// Health is set to the new maximum so the boss starts at full life; a base of 41 becomes
		// 102.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
