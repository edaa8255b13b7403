public class Gorgon : EnemyBase
{
	public Gorgon(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_Gorgon" );
		spriteNumber = 5132;

		// Half the gaze of the gorgon bosses.
		Effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(Effects, 0.5f));
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 90%, truncated.
		Damage = (int)(Damage * 0.9f);
	}
}
