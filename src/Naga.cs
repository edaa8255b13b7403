/// <summary>
/// A naga enemy with 25 magic and 25 physical resistance, whose damage is cut to 90% after the base
/// setup. Example: a damage of 15 becomes (int)13.5, which is 13.
/// </summary>
public class Naga : EnemyBase
{
	public Naga(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Naga" );
		spriteNumber = 5133;

		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 25f, 100));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
