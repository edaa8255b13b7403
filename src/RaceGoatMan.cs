/*
 * Monster player race with no class sheet of its own that passes localised text, a hero texture
 * and 100 to PlayerRace. It uses the shared Monster portrait, hides the codex and registers
 * RaceGoatManHandler.
 */
using UnityEngine;

public class RaceGoatMan : PlayerRace
{
	/// <summary>
	/// _useFemale only reaches the base constructor, and hasFemaleVersions is not set here.
	/// </summary>
	public RaceGoatMan(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_GoatMan"), TextManager.getTextManager().GetText("RaceDesc_GoatMan"),  "textures/HeroWizard", 100, _useFemale)
	{
        portraitName = "Monster";
        showCodex = false;
        spriteNum = 22538;
        nameListKey = "goatSurnameList";
        isMonsterRace = true;
        buildingSpriteNum = 54292;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceGoatManHandler());
    }
}
