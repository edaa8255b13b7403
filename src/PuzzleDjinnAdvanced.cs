/// <summary>
/// Puzzle enemy with base stats, plus the magic-damage and magic-retaliation effects.
/// </summary>
public class PuzzleDjinnAdvanced : EnemyBase
{
	public PuzzleDjinnAdvanced(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_PuzzleDjinnAdvanced" );
		spriteNumber = 8195;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(MagicRetaliationEffect));
	}
}
