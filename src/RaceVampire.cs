/*
 * Monster player race that passes localised text, a hero texture and 120 to PlayerRace, the
 * highest value among the races here. It uses the Monster portrait, hides the codex and registers
 * RaceVampireHandler.
 */
using UnityEngine;

public class RaceVampire : PlayerRace
{
	public RaceVampire(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Vampire"), TextManager.getTextManager().GetText("RaceDesc_Vampire"), "textures/HeroWizard", 120, _useFemale)
	{
        portraitName = "Monster";
        spriteNum = 22541;
        buildingSpriteNum = 54292;
        nameListKey = "vampireNameList";
        isMonsterRace = true;
        showCodex = false;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceVampireHandler());
    }

}
