public class PuzzleGorgon01 : EnemyBase
{
	public PuzzleGorgon01(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PuzzleGorgon01" );
		spriteNumber = 5132;

		// Full death gaze: it must not get a hit in.
		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 1f));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}
}
