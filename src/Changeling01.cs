/// <summary>
/// An enemy with FirstStrikeEffect and BlinkEffect, plus its own name text, sprite and hue.
/// </summary>
public class Changeling01 : EnemyBase
{
	public Changeling01(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Changeling01" );
		spriteNumber = 8202;
		hueShift = 0.4f;

		Effects.AddEffect(typeof(FirstStrikeEffect));
		Effects.AddEffect(typeof(BlinkEffect));
	}
}
