public class SilverBerserkerBoss : EnemyBoss
{
	public SilverBerserkerBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverBerserker");
		location = textManager.GetText("EnemyBossLocation_SilverBerserker");
		name = textManager.GetText( "EnemyBossName_SilverBerserker" );
		// Its dungeon handler does the talking.
		hasSpoken = true;
		spriteNumber = 5134;
		hueShift = 0.25f;

		// SilverBerserkerHandler adds 5 damage on every blink.
		Effects.AddEffect(typeof(BlinkEffect));
		// Enrages once health falls to 50% of HealthMax.
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
