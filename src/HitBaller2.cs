/*
 * A codex-hidden boss that starts with hasSpoken true. Its health is 1.6 times base plus 10, and
 * its damage is base plus 2.
 */
using UnityEngine;

public class HitBaller2 :EnemyBoss
{
	public HitBaller2( int _level)
		:base( _level)
	{
		showCodex = false;
		
		name = textManager.GetText( "EnemyName_Hitballer2" );
		spriteNumber = 5134;
		
		hasSpoken = true;
	}
	
	protected override void SetupLife ()
	{
		base.SetupLife ();
		HealthMax = Mathf.FloorToInt(HealthMax * 1.6f);
		// The flat bonus is added after the multiply, so a base of 10 becomes 16 and then 26.
		HealthMax += 10;
		Health = HealthMax;
	}
	
	protected override void SetupDamage ()

	{
		base.SetupDamage ();
		Damage += 2;
	}
	
	
}
