/// <summary>
/// A boss that starts with UndeadEffect and a DeathProtectionEffect, with its health doubled from
/// the base; its damage is left as the base sets it.
/// </summary>
public class SirThrawn : EnemyBoss
{
	public SirThrawn(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_SirThrawn");
		location = textManager.GetText("EnemyBossLocation_SirThrawn");
		name = textManager.GetText( "EnemyBossName_SirThrawn" );
		speech = textManager.GetText("EnemyBossSpeech_SirThrawn");
		spriteNumber = 8199;
		hueShift = 0.35f;

		Effects.AddEffect(typeof(UndeadEffect));
		Effects.AddEffect(typeof(DeathProtectionEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Health follows HealthMax so the boss starts at full; base 45 gives 90.
		Health = HealthMax;
	}
}
