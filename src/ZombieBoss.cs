/// <summary>
/// A boss using Zombie's sprite number with a hue shift, texts looked up by key, a ZombieHead drop
/// and both UndeadEffect and PoisonStrikeEffect; health and damage from the base setup are scaled
/// afterwards.
/// </summary>
public class ZombieBoss : EnemyBoss
{
	public ZombieBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Zombie");
		location = textManager.GetText("EnemyBossLocation_Zombie");
		name = textManager.GetText( "EnemyBossName_Zombie" );
		speech = textManager.GetText("EnemyBossSpeech_Zombie");
		spriteNumber = 5121;
		hueShift = 0.15f;
		dropItem = new ZombieHead();

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		// Refilled after scaling so the boss starts full, e.g. 40 becomes 120.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
