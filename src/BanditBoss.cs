/// <summary>
/// A boss with mana burn, poison and curse strikes. Its health is raised by half and its damage cut
/// to 70% of the base values.
/// </summary>
public class BanditBoss : EnemyBoss
{
	public BanditBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Bandit");
		location = textManager.GetText("EnemyBossLocation_Bandit");
		name = textManager.GetText( "EnemyBossName_Bandit" );
		speech = textManager.GetText("EnemyBossSpeech_Bandit");
		spriteNumber = 5134;
		dropItem = new BanditHead();
		
		Effects.AddEffect (typeof(ManaBurnStrikeEffect));
		Effects.AddEffect (typeof(PoisonStrikeEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}
	
	protected override void SetupLife ()
	{
		base.SetupLife ();
		// The maximum is scaled and then Health is refilled to it, so 40 becomes 60 and 15 becomes
		// 22 (22.5 truncated).
		HealthMax = (int)(HealthMax * 1.5);
		Health = HealthMax;
	}
	
	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// The multiply is done in double and truncated by the cast, so 9 becomes 6 (6.3).
		Damage = (int)(Damage * 0.7);
	}
}
