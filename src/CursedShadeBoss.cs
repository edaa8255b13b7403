/// <summary>
/// A cursed shade boss that strikes with curses, counts as undead and bloodless and carries a
/// MagicResistEffect built with 25 and 100; after the base setup its health is raised and refilled,
/// so 40 becomes 100.
/// </summary>
public class CursedShadeBoss : EnemyBoss
{
	public CursedShadeBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_CursedShade");
		location = textManager.GetText("EnemyBossLocation_CursedShade");
		name = textManager.GetText( "EnemyBossName_CursedShade" );
		speech = textManager.GetText("EnemyBossSpeech_CursedShade");
		spriteNumber = 8198;
		hueShift = 0.8f;

		Effects.AddEffect(typeof(CurseStrikeEffect));
		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 250%, truncated.
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
