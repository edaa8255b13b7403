/// <summary>
/// A dragon boss on sprite 8197 at hue 0.6, like DesertDragonBoss in sprite and tripled health. It
/// deals magic damage and has a 25 magic resist. Health is tripled and damage raised to 110%, both
/// truncated, so 100 health becomes 300 and 10 damage becomes 11.
/// </summary>
public class DragonIsleBoss : EnemyBoss
{
	public DragonIsleBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_DragonIsle");
		location = textManager.GetText("EnemyBossLocation_DragonIsle");
		name = textManager.GetText( "EnemyBossName_DragonIsle" );
		speech = textManager.GetText("EnemyBossSpeech_DragonIsle");
		spriteNumber = 8197;
		hueShift = 0.6f;

		Effects.AddEffect(typeof(MagicDamageEffect));
		Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(Effects, 25f, 100));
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
