/// <summary>
/// An easy boss with magic damage and fast regeneration, plus its own localised texts. SetupLife
/// scales maximum health by 1.8 and refills health, e.g. 41 becomes 73.
/// </summary>
public class EasyBloodMageBoss : EnemyBoss
{
	public EasyBloodMageBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyBloodMage");
		location = textManager.GetText("EnemyBossLocation_EasyBloodMage");
		name = textManager.GetText( "EnemyBossName_EasyBloodMage" );
		speech = textManager.GetText("EnemyBossSpeech_EasyBloodMage");
		spriteNumber = 5124;
		hueShift = 0.95f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}
}
