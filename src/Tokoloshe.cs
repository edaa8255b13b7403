/// <summary>
/// Builds a level-scaled enemy with the blink and mana burn strike effects, whose maximum health is
/// cut to 80% and refilled: 95 becomes 76.
/// </summary>
public class Tokoloshe : EnemyBase
{
	public Tokoloshe(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Tokoloshe" );
		spriteNumber = 5123;
		hueShift = 0.8f;

		Effects.AddEffect(typeof(BlinkEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 80%, truncated.
		HealthMax = (int)(HealthMax * 0.8f);
		Health = HealthMax;
	}
}
