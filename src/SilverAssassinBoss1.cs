public class SilverAssassinBoss1 : EnemyBoss
{
	public SilverAssassinBoss1(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverAssassin1");
		location = textManager.GetText("EnemyBossLocation_SilverAssassin1");
		name = textManager.GetText( "EnemyBossName_SilverAssassin1" );
		speech = textManager.GetText("EnemyBossSpeech_SilverAssassin1");
		spriteNumber = 5134;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
		// On death it comes back as SilverAssassinBoss3 on the same cell, at the same level.
		Effects.AddEffectInstance(typeof(ReviveEffect), new ReviveEffect(Effects, new EnemySpawnEvent(typeof(SilverAssassinBoss3), _level, null, new GridPos(), null)));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
