/*
 * Orc player race that passes localised text, a hero texture and the value 80 to PlayerRace, then
 * selects male or female sheet and portrait names. SetupHandlers registers a RaceOrcHandler.
 */
using UnityEngine;

public class RaceOrc : PlayerRace
{
	public RaceOrc(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Orc"), TextManager.getTextManager().GetText("RaceDesc_Orc"), "textures/HeroPriest", 80, _useFemale)
	{
        hasFemaleVersions = true;
        portraitName = "Orc";
        sheetName = "textures/OrcClassSheet";
        if (_useFemale)
        {
            sheetName = "textures/OrcFemClassSheet";
            // This turns "Orc" into "OrcFem" only when _useFemale is true.
            portraitName += "Fem";
        }
        spriteNum = 22534;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
        nameListKey = "orcNameList";
        buildingSpriteNum = 54278;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceOrcHandler());
    }
}
