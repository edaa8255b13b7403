/// <summary>
/// A boss dealing magic damage that retaliates with magic, its health at 250% of the base;
/// SilverTinkerHandler raises its level by one per shop purchase, up to 10.
/// </summary>
public class SilverTinkerBoss : EnemyBoss
{
	public SilverTinkerBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverTinker");
		location = textManager.GetText("EnemyBossLocation_SilverTinker");
		name = textManager.GetText( "EnemyBossName_SilverTinker" );
		speech = textManager.GetText("EnemyBossSpeech_SilverTinker");
		spriteNumber = 8199;
		hueShift = 0.55f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
