/// <summary>
/// A boss that mirrors the current player. Its portrait path and sprite number come from the
/// player's race and class, with a fixed human sorcerer portrait when no player exists. It is drawn
/// flipped, gets first strike and blink, and has double base health.
/// </summary>
public class ChangelingBoss : EnemyBoss
{
	public ChangelingBoss(int _level)
		:base( _level)
	{
		description = textManager.GetText("EnemyBossDescription_Changeling");
		location = textManager.GetText("EnemyBossLocation_Changeling");
		name = textManager.GetText( "EnemyBossName_Changeling" );
		speech = textManager.GetText("EnemyBossSpeech_Changeling");

		// Without a player the fallback branch still sets both spriteName and spriteNumber, so
		// neither is left unset.
		if (  GameManager.player != null )
		{
			// The path is built from the race portrait name and then the class portrait name. For
			// a race "A" and a class "B" it gives "textures/Portraits/A/B".
			spriteName = "textures/Portraits/" + GameManager.player.Race.PortraitName + "/" + GameManager.player.Class.PortraitName;
			spriteNumber = GameManager.player.Class.SpriteNumber;
		}else{
			spriteName = "textures/Portraits/Human/Sorcerer";
			spriteNumber = 4102;
		}

		spriteFlip = true;
		dropItem = new DjinnHead();

		effects.AddEffect (typeof (FirstStrikeEffect));
		effects.AddEffect(typeof(BlinkEffect));
	}

	protected override void SetupLife ()
	{
		base.SetupLife ();
		// Health is doubled and refilled, so 30 becomes 60.
		HealthMax = (int)(HealthMax * 2f);
		Health = HealthMax;
	}
}
