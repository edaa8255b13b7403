public class TutorialBanditPacifist : EnemyBase
{
	public TutorialBanditPacifist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialBanditPacifist" );
		spriteNumber = 5134;

		// Peaceful until the tutorial selects it; a click on it before that asks the tutorial how
		// to see its stats.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, new Tutorial01BanditClickEvent()));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 50%, truncated.
		HealthMax = (int)(HealthMax * 0.5f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 50%, truncated.
		Damage = (int)(Damage * 0.5f);
	}
}
