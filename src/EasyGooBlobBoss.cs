/// <summary>
/// An easy boss given a PhysicalResistEffect instance built with 50 and 100. Its maximum health is
/// scaled to 180% and refilled after the base setup, e.g. 41 becomes 73, and its damage to 80%,
/// e.g. 17 becomes 13.
/// </summary>
public class EasyGooBlobBoss : EnemyBoss
{
	public EasyGooBlobBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_EasyGooBlob");
		location = textManager.GetText("EnemyBossLocation_EasyGooBlob");
		name = textManager.GetText( "EnemyBossName_EasyGooBlob" );
		speech = textManager.GetText("EnemyBossSpeech_EasyGooBlob");
		spriteNumber = 8193;
		hueShift = 0.6f;

		Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(Effects, 50f, 100));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health 180%, truncated.
		HealthMax = (int)(HealthMax * 1.8f);
		Health = HealthMax;
	}

	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// Damage 80%, truncated.
		Damage = (int)(Damage * 0.8f);
	}
}
