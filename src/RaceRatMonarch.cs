/*
 * Monster player race that passes localised text, a hero texture and 80 to PlayerRace. It takes
 * the Monster portrait and the shared monster building sprite, hides the codex and registers
 * RaceRatMonarchHandler.
 */
using UnityEngine;

public class RaceRatMonarch : PlayerRace
{
	/// <summary>
	/// _useFemale goes only to PlayerRace, and no sheet or female portrait is chosen here.
	/// </summary>
	public RaceRatMonarch(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_RatMonarch"), TextManager.getTextManager().GetText("RaceDesc_RaceRatMonarch"), "textures/HeroWizard", 80, _useFemale)
	{
        portraitName = "Monster";
        spriteNum = 22539;
        buildingSpriteNum = 54292;
        nameListKey = "ratMonarchNameList";
        isMonsterRace = true;
        showCodex = false;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceRatMonarchHandler());
    }
}
