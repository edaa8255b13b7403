/// <summary>
/// A boss that is undead and has a curse strike effect; after the base setup its maximum health is
/// doubled (40 becomes 80) and refilled, and its damage is cut by a tenth, truncated (12 becomes
/// 10).
/// </summary>
public class EasyPriestBoss : EnemyBoss
{
	public EasyPriestBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyPriest");
		location = textManager.GetText("EnemyBossLocation_EasyPriest");
		name = textManager.GetText( "EnemyBossName_EasyPriest" );
		speech = textManager.GetText("EnemyBossSpeech_EasyPriest");
		spriteNumber = 5121;
		hueShift = 0.9f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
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
