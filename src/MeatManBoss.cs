/// <summary>
/// The meat man as a boss, under the EnemyBoss*_MeatMan text keys, with the MeatMan sprite number,
/// a hue shift, a MeatManHead drop and FastRegenEffect. Health is tripled (41 becomes 123), and
/// damage is cut to 80%, so 9 becomes 7.
/// </summary>
public class MeatManBoss : EnemyBoss
{
	public MeatManBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_MeatMan");
		location = textManager.GetText("EnemyBossLocation_MeatMan");
		name = textManager.GetText( "EnemyBossName_MeatMan" );
		speech = textManager.GetText("EnemyBossSpeech_MeatMan");
		spriteNumber = 5122;
		hueShift = 0.15f;
		dropItem = new MeatManHead();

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
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
