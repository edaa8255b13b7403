/*
 * Elf player race that passes localised text, the HeroThief texture and the value 70 to
 * PlayerRace, then picks the male or female class sheet and portrait name. SetupHandlers registers
 * a RaceElfHandler.
 */
using UnityEngine;

public class RaceElf : PlayerRace
{
	public RaceElf(bool _useFemale)
		:
		base(TextManager.getTextManager().GetText("RaceName_Elf"), TextManager.getTextManager().GetText("RaceDesc_Elf"), "textures/HeroThief", 70, _useFemale)
	{
        hasFemaleVersions = true;
        portraitName = "Elf";
        sheetName = "textures/ElfClassSheet";
        if (_useFemale)
        {
            sheetName = "textures/ElfFemClassSheet";
            portraitName += "Fem";
        }
        spriteNum = 22529;
        // This loads the sheet chosen above, so it has to come after the _useFemale branch. Every
        // sheet-loading race here passes the same 4096 slot.
        SpriteLoader.GetSpriteLoader().ChangeSpriteSheet(4096, new SpriteSheet(sheetName, 4, 4, 30.0f, 30.0f, new Vector4(1.0f, 1.0f, 1.0f, 1.0f)));
        nameListKey = "elfNameList";
        buildingSpriteNum = 54273;
    }

    public override void SetupHandlers(PlayerObject _player)
    {
        EventManager.AddHandler(new RaceElfHandler());
    }
}
