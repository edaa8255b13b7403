/// <summary>
/// Places quest triggers and quest interactions on the tile given (a trigger may share its tile
/// with a signpost, as the tutorials' last one does). Stepping on a trigger raises its quest event
/// through PickupHandler; an interaction's panel button raises its own.
/// </summary>
public class QuestTriggerHandler : GameEventHandler
{
    public QuestTriggerHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(QuestTriggerSpawnEvent));
        typeList.Add(typeof(QuestInteractionSpawnEvent));
    }

    public virtual void ProcessGameEvent(QuestTriggerSpawnEvent _event)
    {
        QuestTrigger trigger;
        if (_event.spriteNumber == -1)
        {
            trigger = new QuestTrigger(_event.questEventType, _event.spriteName);
        }
        else
        {
            trigger = new QuestTrigger(_event.questEventType, _event.spriteNumber);
        }

        if (_event.gridX == -1)
        {
            GridPos pos = _event.parentLevel.GetRandomClearGridPos(RandomType.ItemPlacement);
            _event.gridX = pos.x;
            _event.gridY = pos.y;
        }
        trigger.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }

    public virtual void ProcessGameEvent(QuestInteractionSpawnEvent _event)
    {
        QuestInteraction interaction = new QuestInteraction(_event.questEventType, _event.spriteNumber, _event.blurb, _event.read);
        interaction.PlaceInGrid(_event.parentLevel, _event.gridX, _event.gridY);
    }
}
