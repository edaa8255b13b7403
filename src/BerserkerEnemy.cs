public class BerserkerEnemy : EnemyBase
{
	public BerserkerEnemy(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BerserkerEnemy" );
		spriteNumber = 5134;
		hueShift = 0.2f;

		// Enrages at half health.
		// Enrages once health falls to 50% of HealthMax.
		Effects.AddEffectInstance(typeof(BerserkerEffect), new BerserkerEffect(Effects, 0.5f));
	}
}
