/// <summary>
/// A cult boss with magic damage, curse strike and death protection effects, its text drawn from
/// the Cult1 boss keys; after the base setup its health is raised and refilled, so 30 becomes 75.
/// </summary>
public class CultBoss1 : EnemyBoss
{
	public CultBoss1(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Cult1");
		location = textManager.GetText("EnemyBossLocation_Cult1");
		name = textManager.GetText( "EnemyBossName_Cult1" );
		speech = textManager.GetText("EnemyBossSpeech_Cult1");
		spriteNumber = 5124;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
		Effects.AddEffect(typeof(DeathProtectionEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
