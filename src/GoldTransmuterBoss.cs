/// <summary>
/// A boss with the GoldTransmuter texts and sprite 8193, shared with the goo blobs, at hue shift
/// 0.12, carrying CorrosiveEffect and a 50/100 PhysicalResistEffect, at 300% health with base
/// damage.
/// </summary>
public class GoldTransmuterBoss : EnemyBoss
{
	public GoldTransmuterBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldTransmuter");
		location = textManager.GetText("EnemyBossLocation_GoldTransmuter");
		name = textManager.GetText( "EnemyBossName_GoldTransmuter" );
		speech = textManager.GetText("EnemyBossSpeech_GoldTransmuter");
		spriteNumber = 8193;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(CorrosiveEffect));
		// Twice the 25 resist of GooBlob, below the 75 of GoldSorcererGooBlob.
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
