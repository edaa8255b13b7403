/// <summary>
/// A druid boss on sprite 5124 at hue 0.34 that drops a DruidHead. It adds DeathProtectionEffect
/// twice, plus magic damage and fast regeneration. Health is doubled and damage cut to 90%,
/// truncated, e.g. 15 damage becomes 13.
/// </summary>
public class DruidBoss : EnemyBoss
{
	public DruidBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Druid");
		location = textManager.GetText("EnemyBossLocation_Druid");
		name = textManager.GetText( "EnemyBossName_Druid" );
		speech = textManager.GetText("EnemyBossSpeech_Druid");
		spriteNumber = 5124;
		hueShift = 0.34f;
		dropItem = new DruidHead();

		for(int i = 0; i < 2; i++)
		{
			Effects.AddEffect(typeof(DeathProtectionEffect));
		}
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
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
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
