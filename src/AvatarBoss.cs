/// <summary>
/// A boss enemy whose description, location, name and speech come from its Avatar text keys; it
/// deals magic damage and carries a MagicResistEffect built with 25 and 100.
/// </summary>
public class AvatarBoss : EnemyBoss
{
	public AvatarBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Avatar");
		location = textManager.GetText("EnemyBossLocation_Avatar");
		name = textManager.GetText( "EnemyBossName_Avatar" );
		speech = textManager.GetText("EnemyBossSpeech_Avatar");
		spriteNumber = 8195;
		hueShift = 0.7f;

		// DemonLibraryHandler summons mimics each time it is hurt.
		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		// Runs first so that the 2.5 factor scales its result: 101 becomes 252.
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
