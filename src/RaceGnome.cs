/*
 * Gnome player race that passes localised text, a hero texture and the value 90 to PlayerRace,
 * then selects male or female sheet and portrait names. SetupHandlers registers a
 * RaceGnomeHandler.
 */
using UnityEngine;

public class RaceGnome : PlayerRace
{
	public RaceGnome(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Gnome"), TextManager.getTextManager().GetText("RaceDesc_Gnome"), "textures/HeroPriest", 90, _useFemale)
	{
        hasFemaleVersions = true;
        portraitName = "Gnome";
        sheetName = "textures/GnomeClassSheet";
        if (_useFemale)
        {
            sheetName = "textures/GnomeFemClassSheet";
            // Appends to the male name set above, giving "GnomeFem".
            portraitName += "Fem";
        }
        spriteNum = 22532;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
        nameListKey = "gnomeNameList";
        buildingSpriteNum = 54274;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceGnomeHandler());
    }
}
