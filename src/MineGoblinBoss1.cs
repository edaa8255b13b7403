/// <summary>
/// A mine goblin boss under the MineGoblin1 text keys, with FirstStrikeEffect and
/// DeathProtectionEffect. Only health is scaled, to 180% truncated, so 47 becomes 84. SetupDamage
/// is not overridden, so damage stays as the inherited setup leaves it.
/// </summary>
public class MineGoblinBoss1 : EnemyBoss
{
	public MineGoblinBoss1(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_MineGoblin1");
		location = textManager.GetText("EnemyBossLocation_MineGoblin1");
		name = textManager.GetText( "EnemyBossName_MineGoblin1" );
		speech = textManager.GetText("EnemyBossSpeech_MineGoblin1");
		spriteNumber = 5123;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(DeathProtectionEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}
}
