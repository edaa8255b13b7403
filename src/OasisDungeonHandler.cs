/// <summary>
/// The oasis: its water refreshes the mind as well as the body, so each health potion also gives
/// back two mana.
/// </summary>
public class OasisDungeonHandler : GameEventHandler
{
    public OasisDungeonHandler() : base(10)
    {
        typeList.Add(typeof(QuaffHealthPotionEvent));
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        EventManager.AddEvent(new PlayerManaEvent(_event.player, 2));
    }
}
