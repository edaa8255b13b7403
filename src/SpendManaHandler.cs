/// <summary>
/// Pays for spells: with enough mana the cost is taken (SpendMana takes a negative amount) and the
/// success event follows with SpendManaSuccessEvent; otherwise the fail event is raised.
/// </summary>
public class SpendManaHandler : GameEventHandler
{
    public SpendManaHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SpendManaEvent));
    }

    public virtual void ProcessGameEvent(SpendManaEvent _event)
    {
        PlayerObject player = _event.player;
        if (player.Mana >= _event.manaCost)
        {
            player.SpendMana(-_event.manaCost);
            if (_event.successEvent != null)
            {
                EventManager.AddEvent(_event.successEvent);
            }
            EventManager.AddEvent(new SpendManaSuccessEvent(player, _event.manaCost));
        }
        else if (_event.failEvent != null)
        {
            EventManager.AddEvent(_event.failEvent);
        }
    }
}
