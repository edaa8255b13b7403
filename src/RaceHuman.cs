/*
 * Human player race that passes localised text, a hero texture and 100 to PlayerRace and loads the
 * male or female class sheet. SetupHandlers registers a RaceHumanHandler.
 */
using UnityEngine;

public class RaceHuman : PlayerRace
{
	public RaceHuman(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Human"), TextManager.getTextManager().GetText("RaceDesc_Human"), "textures/HeroWizard", 100, _useFemale)
	{
        hasFemaleVersions = true;
        sheetName = "textures/HumanClassSheet";
        if (_useFemale)
        {
            sheetName = "textures/HumanFemClassSheet";
            // This is assigned outright, not appended, because the male path never sets
            // portraitName and leaves whatever PlayerRace gave it.
            portraitName = "HumanFem";
        }
        spriteNum = 22528;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
        nameListKey = "humanNameList";
        buildingSpriteNum = 54277;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceHumanHandler());
    }
}
