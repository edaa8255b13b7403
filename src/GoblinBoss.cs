/// <summary>
/// Goblin boss with first strike and a GoblinHead drop. Both setups run the base one first and then
/// scale it. HealthMax doubles and Health is refilled to match. Damage becomes 120%, so 9 truncates
/// from 10.8 to 10.
/// </summary>
public class GoblinBoss : EnemyBoss
{
	public GoblinBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Goblin");
		location = textManager.GetText("EnemyBossLocation_Goblin");
		name = textManager.GetText( "EnemyBossName_Goblin" );
		speech = textManager.GetText("EnemyBossSpeech_Goblin");
		spriteNumber = 5123;
		hueShift = 0.15f;
		dropItem = new GoblinHead();

		Effects.AddEffect(typeof(FirstStrikeEffect));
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
		// Damage 120%, truncated.
		Damage = (int)(Damage * 1.2f);
	}
}
