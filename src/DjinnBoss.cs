/*
 * A codex-hidden boss with magic damage, magic retaliation and a curse strike. Its health is 2.5
 * times the base value.
 */
using UnityEngine;

public class DjinnBoss : EnemyBoss
{
	public DjinnBoss( int _level)
	:base( _level)
	{
		showCodex = false;

		name = textManager.GetText( "EnemyBossName_Djinn" );
		speech = textManager.GetText("EnemyBossSpeech_Djinn");
		spriteNumber = 8195;
		dropItem = new DjinnHead();
		
		Effects.AddEffect (typeof(MagicDamageEffect));
		Effects.AddEffect (typeof(MagicRetaliationEffect));
		Effects.AddEffect(typeof(CurseStrikeEffect));
	}
	
	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health is scaled and refilled, so 40 becomes 100 and 15 becomes 37 (37.5 truncated).
		HealthMax = (int)(HealthMax * 2.5f);
		Health = HealthMax;
	}
}
