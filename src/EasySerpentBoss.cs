/// <summary>
/// A boss with a poison strike effect; after the base setup its health is scaled by 1.8 and
/// truncated (12 becomes 21), then refilled to match, and its damage is scaled by 0.9.
/// </summary>
public class EasySerpentBoss : EnemyBoss
{
	public EasySerpentBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasySerpent");
		location = textManager.GetText("EnemyBossLocation_EasySerpent");
		name = textManager.GetText( "EnemyBossName_EasySerpent" );
		speech = textManager.GetText("EnemyBossSpeech_EasySerpent");
		spriteNumber = 5125;
		hueShift = 0.4f;

		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
