/// <summary>
/// An enemy given magic damage and blink effects, whose life the base sets up and which is then cut
/// and refilled to full.
/// </summary>
public class Imp : EnemyBase
{
	public Imp(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Imp" );
		spriteNumber = 8196;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(BlinkEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}
}
