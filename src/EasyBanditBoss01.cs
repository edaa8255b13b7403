/// <summary>
/// An easy boss with a curse strike. After the base setup, maximum health is scaled by 1.8 and
/// health refilled, e.g. 41 becomes 73, and damage falls to 80%, e.g. 17 becomes 13.
/// </summary>
public class EasyBanditBoss01 : EnemyBoss
{
	public EasyBanditBoss01(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyBandit01");
		location = textManager.GetText("EnemyBossLocation_EasyBandit01");
		name = textManager.GetText( "EnemyBossName_EasyBandit01" );
		speech = textManager.GetText("EnemyBossSpeech_EasyBandit01");
		spriteNumber = 5134;
		hueShift = 0.1f;

		Effects.AddEffect(typeof(CurseStrikeEffect));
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
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
