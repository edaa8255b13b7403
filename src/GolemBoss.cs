/// <summary>
/// The golem as a boss: its boss texts, the same sprite, resist and BloodlessEffect, hue shift
/// 0.15, a GolemHead as dropItem, 300% health and 90% damage.
/// </summary>
public class GolemBoss : EnemyBoss
{
	public GolemBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Golem");
		location = textManager.GetText("EnemyBossLocation_Golem");
		name = textManager.GetText( "EnemyBossName_Golem" );
		speech = textManager.GetText("EnemyBossSpeech_Golem");
		spriteNumber = 8192;
		hueShift = 0.15f;
		// Each GolemBoss builds its own GolemHead when constructed.
		dropItem = new GolemHead();

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		// Starts full at three times the base maximum.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
