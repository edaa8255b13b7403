/// <summary>
/// Spends the player's might: after the next melee strike every MightEffect stack goes, and the
/// handler removes itself.
/// </summary>
public class MightHandler : GameEventHandler
{
    public MightHandler() : base((int)HandlerType.ItemHandler)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        while (GameManager.player.Effects.CheckEffect(typeof(MightEffect)))
        {
            GameManager.player.Effects.RemoveEffect(typeof(MightEffect));
        }
        EventManager.RemoveHandler(this);
    }
}
