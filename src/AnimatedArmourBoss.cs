/// <summary>
/// A boss with codex text, a head drop and magic damage. It stacks ten death protections whatever
/// its level, and its damage is cut to 70% of the base value.
/// </summary>
public class AnimatedArmourBoss : EnemyBoss
{
	public AnimatedArmourBoss( int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_AnimatedArmour");
		location = textManager.GetText("EnemyBossLocation_AnimatedArmour");
		name = textManager.GetText( "EnemyBossName_AnimatedArmour" );
		speech = textManager.GetText("EnemyBossSpeech_AnimatedArmour");
		spriteNumber = 8199;
		dropItem = new AnimatedArmourHead();
		
		Effects.AddEffect (typeof(MagicDamageEffect));
		
		// This is a fixed count of ten, where the ordinary AnimatedArmour stacks one per level.
		for(int i = 0; i < 10; i++)
		{
			effects.AddEffect (typeof(DeathProtectionEffect));
		}

	}
	
	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		// The cast truncates, so 10 becomes 7 and 5 becomes 3 (about 3.5).
		Damage = (int)(Damage * 0.7f);
	}
}
