/*
 * Monster player race that passes localised text, a hero texture and 100 to PlayerRace. It has the
 * shared Monster portrait and no sheet of its own, hides the codex and registers
 * RaceGorgonHandler.
 */
using UnityEngine;

public class RaceGorgon : PlayerRace
{
	public RaceGorgon(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Gorgon"), TextManager.getTextManager().GetText("RaceDesc_Gorgon"), "textures/HeroWizard", 100, _useFemale)
	{
        portraitName = "Monster";
        spriteNum = 22542;
        // The same building sprite number is used by every monster race shown here.
        buildingSpriteNum = 54292;
        nameListKey = "gorgonSurnameList";
        isMonsterRace = true;
        showCodex = false;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceGorgonHandler());
    }
}
