/*
 * A codex-hidden boss that starts with hasSpoken true. Its health is doubled base plus 20, and its
 * damage is base plus 4.
 */
using UnityEngine;

public class HitBaller3 :EnemyBoss
{
	public HitBaller3( int _level)
		:base( _level)
	{
		showCodex = false;
		
		name = textManager.GetText( "EnemyName_Hitballer3" );
		spriteNumber = 5134;
		
		hasSpoken = true;
	}
	
	protected override void SetupLife ()
	{
		base.SetupLife ();
		HealthMax = Mathf.FloorToInt(HealthMax *2f );
		// The flat bonus comes after the multiply, so a base of 10 becomes 20 and then 40, while a
		// base of 0 gives 20.
		HealthMax += 20;
		Health = HealthMax;
	}
	
	protected override void SetupDamage ()
	{
		base.SetupDamage ();
		Damage += 4;
	}
	
	
}
