/// <summary>
/// Places quest triggers on the tile given (one may share its tile with a signpost, as the
/// tutorials' last one does); stepping on one raises its quest event through PickupHandler.
/// </summary>
public class QuestTriggerHandler : GameEventHandler
{
    public QuestTriggerHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(QuestTriggerSpawnEvent));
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
}
