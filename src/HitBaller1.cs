/*
 * A codex-hidden boss that starts with hasSpoken already true and has 20% extra health.
 */
using UnityEngine;

public class HitBaller1 :EnemyBoss
{
	public HitBaller1( int _level)
		:base( _level)
	{
		showCodex = false;
		
		name = textManager.GetText( "EnemyName_Hitballer1" );
		spriteNumber = 5134;
		
		hasSpoken = true;
	}
	
	protected override void SetupLife ()
	{
		base.SetupLife ();
		// FloorToInt rounds down, so 11 becomes 13 (13.2).
		HealthMax = Mathf.FloorToInt(HealthMax * 1.2f);
		Health = HealthMax;
	}
	
	
}
