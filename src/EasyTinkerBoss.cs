/// <summary>
/// A boss with magic damage and death protection effects; after the base setup its health is scaled
/// by 1.8 and truncated (12 becomes 21), then refilled, and its damage is scaled by 0.9.
/// </summary>
public class EasyTinkerBoss : EnemyBoss
{
	public EasyTinkerBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyTinker");
		location = textManager.GetText("EnemyBossLocation_EasyTinker");
		name = textManager.GetText( "EnemyBossName_EasyTinker" );
		speech = textManager.GetText("EnemyBossSpeech_EasyTinker");
		spriteNumber = 8199;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(DeathProtectionEffect));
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
