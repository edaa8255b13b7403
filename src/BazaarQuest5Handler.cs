/// <summary>
/// Completes the bazaar's fifth quest on a victory in one of its dungeons.
/// </summary>
public class BazaarQuest5Handler : QuestHandlerBase
{
    public BazaarQuest5Handler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(DungeonVictoryEvent));
    }

    public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
    {
        System.Type dungeon = InfoCarrier.GetInfoCarrier().Dungeon;
        if (dungeon != null && (parentQuest.DungeonList.ContainsKey(dungeon) || parentQuest.Dungeon == dungeon))
            parentQuest.Complete = true;
    }
}
