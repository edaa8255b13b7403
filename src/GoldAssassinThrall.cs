/// <summary>
/// Lesser gold assassin with the boss's sprite number but its own hue, first and poison strike, and
/// 80% of base HealthMax: 25 becomes 20, and Health is refilled to match.
/// </summary>
public class GoldAssassinThrall : EnemyBase
{
	public GoldAssassinThrall(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_GoldAssassinThrall" );
		spriteNumber = 5134;
		hueShift = 0.15f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(PoisonStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}
}
