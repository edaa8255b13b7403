using UnityEngine;

/// <summary>
/// Marks where the dwarves are to be found (GnomeDungeon). Another quest completes it, without reward, once
/// they have come.
/// </summary>
public class FindDwarvesQuest : QuestBase
{
    public FindDwarvesQuest()
    {
        active = true;
        hidden = false;
        dungeonType = typeof(GnomeDungeon);
        name = TextManager.getTextManager().GetText("Quest_FindDwarves_Name");
        description = TextManager.getTextManager().GetText("Quest_FindDwarves_Description");
        buildingPos = new Vector2(7.5f, 12f);
    }
}
