/// <summary>
/// An undead, bloodless boss with curse strike and 25 magic resistance. Its health rises to 250%
/// after the base setup. Example: 41 becomes (int)102.5, which is 102.
/// </summary>
public class NamtarBoss1 : EnemyBoss
{
	public NamtarBoss1(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Namtar1");
		location = textManager.GetText("EnemyBossLocation_Namtar1");
		name = textManager.GetText( "EnemyBossName_Namtar1" );
		speech = textManager.GetText("EnemyBossSpeech_Namtar1");
		spriteNumber = 8198;
		hueShift = 0.5f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(BloodlessEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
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
