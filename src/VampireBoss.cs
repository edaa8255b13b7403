/// <summary>
/// The vampire as a boss, with undead, fast regeneration and mana-burn strike effects, 220% of base
/// health and a new VampireHead as its drop.
/// </summary>
public class VampireBoss : EnemyBoss
{
	public VampireBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Vampire");
		location = textManager.GetText("EnemyBossLocation_Vampire");
		name = textManager.GetText( "EnemyBossName_Vampire" );
		speech = textManager.GetText("EnemyBossSpeech_Vampire");
		spriteNumber = 5126;
		hueShift = 0.15f;
		dropItem = new VampireHead();

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 220%, truncated.
		HealthMax = (int)(HealthMax * 2.2f);
		// Set after the raise so the boss starts at full health, e.g. a base maximum of 100 gives
		// 220.
		Health = HealthMax;
	}
}
