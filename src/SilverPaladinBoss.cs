/// <summary>
/// An undead, bloodless boss with curse strikes and 25 magic resistance given 100, drawn with the
/// shade's sprite 8198, its health at 250% of the base, so 41 becomes 102.5, truncated to 102.
/// </summary>
public class SilverPaladinBoss : EnemyBoss
{
	public SilverPaladinBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SilverPaladin");
		location = textManager.GetText("EnemyBossLocation_SilverPaladin");
		name = textManager.GetText( "EnemyBossName_SilverPaladin" );
		speech = textManager.GetText("EnemyBossSpeech_SilverPaladin");
		spriteNumber = 8198;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
