/*
 * Dwarf player race that passes localised name and description, a hero texture and the value 80 to
 * PlayerRace, then chooses male or female sheet and portrait names. SetupHandlers registers a
 * RaceDwarfHandler.
 */
using UnityEngine;

public class RaceDwarf : PlayerRace
{
	public RaceDwarf(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Dwarf"), TextManager.getTextManager().GetText("RaceDesc_Dwarf"), "textures/HeroPriest", 80, _useFemale)
	{
        hasFemaleVersions = true;
        portraitName = "Dwarf";
        sheetName = "textures/DwarfClassSheet";
        if (_useFemale)
        {
            sheetName = "textures/DwarfFemClassSheet";
            // The female portrait name is the male one plus "Fem", so "Dwarf" becomes "DwarfFem".
            portraitName += "Fem";
        }
        spriteNum = 22530;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
        nameListKey = "dwarfNameList";
        buildingSpriteNum = 54272;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceDwarfHandler());
    }
}
