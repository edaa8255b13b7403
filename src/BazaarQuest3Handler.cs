/// <summary>
/// Completes the bazaar's third quest when the hero buys from a dungeon shop.
/// </summary>
public class BazaarQuest3Handler : QuestHandlerBase
{
    public BazaarQuest3Handler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(ShopPickupEvent));
    }

    public virtual void ProcessGameEvent(ShopPickupEvent _event)
    {
        parentQuest.Complete = true;
    }
}
