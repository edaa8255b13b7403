/// <summary>
/// An enemy on sprite 8195 that deals magic damage and has MagicRetaliationEffect.
/// </summary>
public class Djinn : EnemyBase
{
	public Djinn(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Djinn" );
		spriteNumber = 8195;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
}
