/// <summary>
/// A quest won by escaping victorious from its dungeon (or the dungeons of DungeonList), with any
/// race or class limits the quest sets; VictoryQuestHandler counts the runs.
/// </summary>
public class VictoryQuestBase : QuestBase
{
    /// <summary>
    /// When set, a win in any one of the listed dungeons is enough.
    /// </summary>
    public bool anyOneDungeon;
    /// <summary>
    /// How many different classes must have won the dungeons.
    /// </summary>
    public int minClassCount;

    public VictoryQuestBase()
        : base()
    {
        questHandlerType = typeof(VictoryQuestHandler);
        anyOneDungeon = false;
        minClassCount = 0;
        active = true;
    }
}
