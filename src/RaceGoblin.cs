/*
 * Goblin player race that passes localised text, a hero texture and the value 85 to PlayerRace,
 * then selects male or female sheet and portrait names. SetupHandlers registers a
 * RaceGoblinHandler.
 */
using UnityEngine;

public class RaceGoblin : PlayerRace
{
	public RaceGoblin(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Goblin"), TextManager.getTextManager().GetText("RaceDesc_Goblin"), "textures/HeroPriest", 85, _useFemale)
	{
        hasFemaleVersions = true;
        portraitName = "Goblin";
        sheetName = "textures/GoblinClassSheet";
        if (_useFemale)
        {
            sheetName = "textures/GoblinFemClassSheet";
            // With _useFemale true, the portrait becomes "GoblinFem" and the female sheet replaces
            // the male one.
            portraitName += "Fem";
        }
        spriteNum = 22533;
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
        nameListKey = "goblinNameList";
        buildingSpriteNum = 54275;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceGoblinHandler());
    }
}
