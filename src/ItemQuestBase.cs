/// <summary>
/// A quest that completes when its item is brought out of the dungeon; ItemQuestHandler watches
/// the pickups.
/// </summary>
public class ItemQuestBase : QuestBase
{
    public ItemQuestBase()
        : base()
    {
        questHandlerType = typeof(ItemQuestHandler);
    }
}
