/// <summary>
/// Gold blood mage boss with magic damage and fast regeneration effects. Its life and damage setups
/// build on the base ones: HealthMax is tripled and Health refilled to match. Damage is then scaled
/// by 1.1 with truncation, so 12 becomes 13.
/// </summary>
public class GoldBloodMageBoss : EnemyBoss
{
	public GoldBloodMageBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_GoldBloodMage");
		location = textManager.GetText("EnemyBossLocation_GoldBloodMage");
		name = textManager.GetText( "EnemyBossName_GoldBloodMage" );
		speech = textManager.GetText("EnemyBossSpeech_GoldBloodMage");
		spriteNumber = 5124;
		hueShift = 0.12f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffect(typeof(FastRegenEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 300%, truncated.
		HealthMax = (int)(HealthMax * 3f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 110%, truncated.
		Damage = (int)(Damage * 1.1f);
	}
}
