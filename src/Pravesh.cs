/// <summary>
/// Undead boss whose strikes curse, with its texts loaded by key. SetupLife doubles the base
/// maximum health and refills health to it, so 40 becomes 80.
/// </summary>
public class Pravesh : EnemyBoss
{
	public Pravesh(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Pravesh");
		location = textManager.GetText("EnemyBossLocation_Pravesh");
		name = textManager.GetText( "EnemyBossName_Pravesh" );
		speech = textManager.GetText("EnemyBossSpeech_Pravesh");
		spriteNumber = 8202;
		hueShift = 0.2f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
