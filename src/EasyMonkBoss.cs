/// <summary>
/// An easy boss with fast regeneration and its own localised texts. SetupLife doubles maximum
/// health and refills it, e.g. 40 becomes 80, and SetupDamage cuts damage to 80%, truncated, e.g.
/// 17 becomes 13.
/// </summary>
public class EasyMonkBoss : EnemyBoss
{
	public EasyMonkBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyMonk");
		location = textManager.GetText("EnemyBossLocation_EasyMonk");
		name = textManager.GetText( "EnemyBossName_EasyMonk" );
		speech = textManager.GetText("EnemyBossSpeech_EasyMonk");
		spriteNumber = 5122;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(FastRegenEffect));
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
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
