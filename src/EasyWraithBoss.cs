/// <summary>
/// A boss with mana burn strike, undead and bloodless effects; after the base setup its health is
/// scaled by 1.8 and truncated (12 becomes 21), then refilled, and its damage by 0.9 (12 becomes
/// 10).
/// </summary>
public class EasyWraithBoss : EnemyBoss
{
	public EasyWraithBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyWraith");
		location = textManager.GetText("EnemyBossLocation_EasyWraith");
		name = textManager.GetText( "EnemyBossName_EasyWraith" );
		speech = textManager.GetText("EnemyBossSpeech_EasyWraith");
		spriteNumber = 8198;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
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
