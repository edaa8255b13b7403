/// <summary>
/// An easy boss that burns mana on strike. After the base setup, maximum health rises to 180% with
/// health refilled, e.g. 41 becomes 73, and damage drops to 80%, e.g. 17 becomes 13.
/// </summary>
public class EasyBanditBoss02 : EnemyBoss
{
	public EasyBanditBoss02(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyBandit02");
		location = textManager.GetText("EnemyBossLocation_EasyBandit02");
		name = textManager.GetText( "EnemyBossName_EasyBandit02" );
		speech = textManager.GetText("EnemyBossSpeech_EasyBandit02");
		spriteNumber = 5134;
		hueShift = 0.3f;

		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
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
