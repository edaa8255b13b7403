public class BridgeTroll : EnemyBase
{
	public BridgeTroll(int _level)
		:base( _level)
	{
		name = textManager.GetText( "EnemyName_BridgeTroll" );
		spriteNumber = 8194;
		hueShift = 0.3f;

		// Guards the bridge alone, so it is built to last.
		Effects.AddEffect(typeof(FastRegenEffect));
		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
