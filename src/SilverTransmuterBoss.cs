/// <summary>
/// A corrosive boss with 25 physical resistance given 100 and health at 250% of the base;
/// SilverTransmuterHandler heals it by the points of each item the player converts while it is
/// hurt.
/// </summary>
public class SilverTransmuterBoss : EnemyBoss
{
	public SilverTransmuterBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverTransmuter");
		location = textManager.GetText("EnemyBossLocation_SilverTransmuter");
		name = textManager.GetText( "EnemyBossName_SilverTransmuter" );
		speech = textManager.GetText("EnemyBossSpeech_SilverTransmuter");
		spriteNumber = 8193;
		hueShift = 0.65f;

		Effects.AddEffect(typeof(CorrosiveEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
