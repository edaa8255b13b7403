using UnityEngine;

/// <summary>
/// Marks where the elves are to be found (HalflingDungeon). Another quest completes it, without reward, once
/// they have come.
/// </summary>
public class FindElvesQuest : QuestBase
{
    public FindElvesQuest()
    {
        active = true;
        hidden = false;
        dungeonType = typeof(HalflingDungeon);
        name = TextManager.getTextManager().GetText("Quest_FindElves_Name");
        description = TextManager.getTextManager().GetText("Quest_FindElves_Description");
        buildingPos = new Vector2(13f, 12f);
    }
}
