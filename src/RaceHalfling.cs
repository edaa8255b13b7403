/*
 * Halfling player race that passes localised text, a hero texture and the value 80 to PlayerRace,
 * then selects male or female sheet and portrait names before loading that sheet. SetupHandlers
 * registers a RaceHalflingHandler.
 */
using UnityEngine;

public class RaceHalfling : PlayerRace
{
	public RaceHalfling(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Halfling"), TextManager.getTextManager().GetText("RaceDesc_Halfling"), "textures/HeroPriest", 80, _useFemale)
	{
        hasFemaleVersions = true;
        portraitName = "Halfling";
        sheetName = "textures/HalflingClassSheet";
        if (_useFemale)
        {
            sheetName = "textures/HalflingFemClassSheet";
            portraitName += "Fem";
        }
        spriteNum = 22531;
        // This loads whichever sheet the branch above left in sheetName, into the 4096 slot that
        // every sheet-loading race here uses.
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
        nameListKey = "halflingNameList";
        buildingSpriteNum = 54276;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceHalflingHandler());
    }
}
