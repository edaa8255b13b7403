/// <summary>
/// A tutorial golem with a magic resist effect built from 50 and 100, the bloodless effect, 120%
/// health and 80% damage, truncated: 40 and 9 give 48 and 7.
/// </summary>
public class TutorialGolem : EnemyBase
{
	public TutorialGolem(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_TutorialGolem" );
		spriteNumber = 8192;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
		Effects.AddEffect(typeof(BloodlessEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 120%, truncated.
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
