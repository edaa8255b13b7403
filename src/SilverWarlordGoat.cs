/// <summary>
/// An ordinary enemy with the warlord boss's sprite and hue, first strike, and a MagicResistEffect
/// at 25f rather than the boss's 50f.
/// </summary>
public class SilverWarlordGoat : EnemyBase
{
	public SilverWarlordGoat(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_SilverWarlordGoat" );
		spriteNumber = 5120;
		hueShift = 0.6f;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffect(typeof(FirstStrikeEffect));
	}
}
