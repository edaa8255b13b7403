/// <summary>
/// The wraith as a boss, with the same mana-burn, undead and bloodless effects plus a magic
/// resistance of 25, double health and a new WraithHead as its drop.
/// </summary>
public class WraithBoss : EnemyBoss
{
	public WraithBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Wraith");
		location = textManager.GetText("EnemyBossLocation_Wraith");
		name = textManager.GetText( "EnemyBossName_Wraith" );
		speech = textManager.GetText("EnemyBossSpeech_Wraith");
		spriteNumber = 8198;
		hueShift = 0.15f;
		dropItem = new WraithHead();

		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Refills to the doubled maximum so the boss starts at full health, e.g. 45 becomes 90.
		Health = HealthMax;
	}
}
