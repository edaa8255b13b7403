/// <summary>
/// The gorgon as a boss: sprite 5132 at hue shift 0.15, a GorgonHead as dropItem, double health and
/// 90% damage.
/// </summary>
public class GorgonBoss : EnemyBoss
{
	public GorgonBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Gorgon");
		location = textManager.GetText("EnemyBossLocation_Gorgon");
		name = textManager.GetText( "EnemyBossName_Gorgon" );
		speech = textManager.GetText("EnemyBossSpeech_Gorgon");
		spriteNumber = 5132;
		hueShift = 0.15f;
		dropItem = new GorgonHead();

		// Built with 1f, where the regular Gorgon passes 0.5f.
		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 1f));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Starts full; a base maximum of 10 becomes 20.
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
