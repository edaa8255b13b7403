/// <summary>
/// A mine goblin boss under the MineGoblin2 text keys, with FirstStrikeEffect, CowardlyEffect and a
/// stronger hue shift. Health goes to 180% and damage to 120%, both truncated: 47 health becomes
/// 84, and 12 damage becomes 14.
/// </summary>
public class MineGoblinBoss2 : EnemyBoss
{
	public MineGoblinBoss2(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_MineGoblin2");
		location = textManager.GetText("EnemyBossLocation_MineGoblin2");
		name = textManager.GetText( "EnemyBossName_MineGoblin2" );
		speech = textManager.GetText("EnemyBossSpeech_MineGoblin2");
		spriteNumber = 5123;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(CowardlyEffect));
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
		// Damage 120%, truncated.
		Damage = (int)(Damage * 1.2f);
	}
}
