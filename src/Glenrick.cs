/// <summary>
/// A levelled boss with localized texts and magic damage; after the base life setup its maximum
/// health doubles and it starts full.
/// </summary>
public class Glenrick : EnemyBoss
{
	public Glenrick(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Glenrick");
		location = textManager.GetText("EnemyBossLocation_Glenrick");
		name = textManager.GetText( "EnemyBossName_Glenrick" );
		// Its dungeon handler does the talking.
		hasSpoken = true;
		spriteNumber = 8203;

		Effects.AddEffect(typeof(MagicDamageEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 200%, truncated.
		HealthMax = (int)(HealthMax * 2f);
		// Refills to the doubled maximum, so base 150 starts at 300.
		Health = HealthMax;
	}
}
