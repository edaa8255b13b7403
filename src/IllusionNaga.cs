/// <summary>
/// An enemy with a FirstStrikeEffect whose SetupLife halves base maximum health, truncated (25
/// becomes 12), then refills health.
/// </summary>
public class IllusionNaga : EnemyBase
{
	public IllusionNaga(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_IllusionNaga" );
		spriteNumber = 5133;
		hueShift = 0.8f;

		// An illusion: hits hard, breaks easily.
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 50%, truncated.
		HealthMax = (int)(HealthMax * 0.5f);
		Health = HealthMax;
	}
}
