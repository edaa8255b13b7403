/// <summary>
/// A boss with codex text, a head drop and magic damage. It triples its base health.
/// </summary>
public class DragonSpawnBoss : EnemyBoss
{
	public DragonSpawnBoss( int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_DragonSpawn");
		location = textManager.GetText("EnemyBossLocation_DragonSpawn");
		name = textManager.GetText( "EnemyBossName_DragonSpawn" );
		speech = textManager.GetText("EnemyBossSpeech_DragonSpawn");
		spriteNumber = 8197;
		dropItem = new DragonSpawnHead();
		
		Effects.AddEffect (typeof(MagicDamageEffect));
	}
	
	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health is scaled and then refilled, so 25 becomes 75.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
