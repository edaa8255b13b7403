/// <summary>
/// Completes an item quest when its item comes home in the run's loot.
/// </summary>
public class ItemQuestHandler : QuestHandlerBase
{
    public ItemQuestHandler(QuestBase _parentQuest)
        : base(_parentQuest)
    {
        typeList.Add(typeof(SetStateEvent));
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        // Only the switch into QuestCompletion is checked, and a quest that is already complete or
        // names no item is left alone.
        if (_event.newState != KingdomState.QuestCompletion || parentQuest.Complete || parentQuest.Item == null)
            return;

        LootData loot = InfoCarrier.GetInfoCarrier().LootData;
        if (loot.loot == null)
            return;

        foreach (InventoryItem item in loot.loot)
        {
            // The type must match exactly, so an item of a subclass of the quest's item does not
            // complete it.
            if (item.GetType() == parentQuest.Item)
            {
                parentQuest.Complete = true;
                break;
            }
        }
    }
}
