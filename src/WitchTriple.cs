/// <summary>
/// A boss kept out of the codex, with magic damage, a magic resistance of 50 built with 100 as its
/// last argument, and triple health, e.g. 40 becomes 120.
/// </summary>
public class WitchTriple : EnemyBoss
{
	public WitchTriple(int _level)
		:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_WitchTriple" );
		speech = textManager.GetText("EnemyBossSpeech_WitchTriple");
		spriteNumber = 5124;
		hueShift = 0.85f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}
}
