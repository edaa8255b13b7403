/// <summary>
/// A dragon boss on sprite 8197 at hue 0.1 with magic damage and FirstStrikeEffect; SetupLife
/// triples base health, truncates it to an int and fills it, so 101 becomes 303.
/// </summary>
public class DesertDragonBoss : EnemyBoss
{
	public DesertDragonBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_DesertDragon");
		location = textManager.GetText("EnemyBossLocation_DesertDragon");
		name = textManager.GetText( "EnemyBossName_DesertDragon" );
		speech = textManager.GetText("EnemyBossSpeech_DesertDragon");
		spriteNumber = 8197;
		hueShift = 0.1f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
