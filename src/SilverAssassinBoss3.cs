/// <summary>
/// The form SilverAssassinBoss1 revives as: it strikes first, poisons, and has a death gaze strike
/// given 0.5, with health doubled and damage raised a tenth after the base setup, so 50 damage
/// becomes 55 and 7 becomes 7.7, truncated to 7.
/// </summary>
public class SilverAssassinBoss3 : EnemyBoss
{
	public SilverAssassinBoss3(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverAssassin3");
		location = textManager.GetText("EnemyBossLocation_SilverAssassin3");
		name = textManager.GetText( "EnemyBossName_SilverAssassin3" );
		speech = textManager.GetText("EnemyBossSpeech_SilverAssassin3");
		spriteNumber = 5134;
		hueShift = 0.65f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 0.5f));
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
