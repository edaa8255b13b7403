public class TutorialBanditPacifist : EnemyBase
{
	public TutorialBanditPacifist(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialBanditPacifist" );
		spriteNumber = 5134;

		// Peaceful, with nothing to say, until the tutorial selects it.
		Effects.AddEffectInstance(typeof(PacifistEffect), new PacifistEffect(Effects, null));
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
