/// <summary>
/// Death protection from an item (the executioner's badge): a DeathProtectionEffect while the
/// handler lasts; the handler goes when the protection has been spent.
/// </summary>
public class PlayerDeathProtectionHandler : GameEventHandler
{
    public PlayerDeathProtectionHandler() : base(60)
    {
        typeList.Add(typeof(PlayerDeathEvent));
    }

    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        if (GameManager.player != null)
        {
            GameManager.player.Effects.AddEffect(typeof(DeathProtectionEffect));
        }
    }

    /// <summary>
    /// Runs after PlayerDeathHandler has spent a stack on the death.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDeathEvent _event)
    {
        if (!_event.player.Effects.CheckEffect(typeof(DeathProtectionEffect)))
        {
            EventManager.RemoveHandler(this);
        }
    }
}
