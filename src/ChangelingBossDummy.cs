/*
 * A codex-hidden boss that reuses the Changeling name and speech with a fixed sprite. It gets
 * first strike, a death gaze strike and 20% extra health.
 */
using UnityEngine;

public class ChangelingBossDummy : EnemyBoss
{
	public ChangelingBossDummy(int _level)
		: base(_level)
	{
		showCodex = false;
		
		name = textManager.GetText("EnemyBossName_Changeling");
		speech = textManager.GetText("EnemyBossSpeech_Changeling");
		spriteNumber = 8202;
		dropItem = new DjinnHead();
		
		effects.AddEffect(typeof(FirstStrikeEffect));
		
		// The effect is added as a prebuilt instance rather than by type, so that its constructor
		// receives the argument 1f.
		effects.AddEffectInstance(typeof(DeathGazeStrikeEffect), new DeathGazeStrikeEffect(effects, 1f));
	}

	protected override void SetupLife()
	{
		base.SetupLife();
		// The cast truncates, so 10 becomes 12 and 7 becomes 8 (8.4).
		HealthMax = (int)(HealthMax * 1.2f);
		Health = HealthMax;
	}
}
