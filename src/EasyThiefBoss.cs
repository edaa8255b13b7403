/// <summary>
/// A boss with first strike and cowardly effects; after the base setup its health is scaled by 1.8,
/// truncated and refilled (12 becomes 21), and its damage by 0.9 (12 becomes 10).
/// </summary>
public class EasyThiefBoss : EnemyBoss
{
	public EasyThiefBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyThief");
		location = textManager.GetText("EnemyBossLocation_EasyThief");
		name = textManager.GetText( "EnemyBossName_EasyThief" );
		speech = textManager.GetText("EnemyBossSpeech_EasyThief");
		spriteNumber = 5134;
		hueShift = 0.4f;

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
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
