/*
 * Monster player race that passes localised text, a hero texture and 100 to PlayerRace. It uses
 * the Monster portrait and the shared monster building sprite, hides the codex and registers
 * RaceHalfDragonHandler.
 */
using UnityEngine;

public class RaceHalfDragon : PlayerRace
{
	/// <summary>
	/// _useFemale is handed only to PlayerRace, and no female sheet or portrait is chosen.
	/// </summary>
	public RaceHalfDragon(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_HalfDragon"), TextManager.getTextManager().GetText("RaceDesc_HalfDragon"), "textures/HeroWizard", 100, _useFemale)
	{
        portraitName = "Monster";
        spriteNum = 22540;
        buildingSpriteNum = 54292;
        nameListKey = "dragonSurnameList";
        isMonsterRace = true;
        showCodex = false;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceHalfDragonHandler());
    }
}
