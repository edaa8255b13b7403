/// <summary>
/// Enemy dealing magic damage with a mana-burning strike and 90% health, e.g. a base of 25 gives
/// 22.
/// </summary>
public class Rusalka : EnemyBase
{
	public Rusalka(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Rusalka" );
		spriteNumber = 5133;
		hueShift = 0.45f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(ManaBurnStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 90%, truncated.
		HealthMax = (int)(HealthMax * 0.9f);
		Health = HealthMax;
	}
}
