/// <summary>
/// First strike for one attack: the effect is put on the player when the handler is added, and
/// both go once the next attack has been resolved.
/// </summary>
public class OnceOffFirstStrikeHandler : GameEventHandler
{
    public OnceOffFirstStrikeHandler() : base(10)
    {
        typeList.Add(typeof(AttackEvent));
    }

    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        PlayerObject player = GameManager.player;
        if (player != null && !player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
        {
            player.Effects.AddEffect(typeof(OnceOffFirstStrikeEffect));
        }
    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        PlayerObject player = _event.player;
        while (player.Effects.CheckEffect(typeof(OnceOffFirstStrikeEffect)))
        {
            player.Effects.RemoveEffect(typeof(OnceOffFirstStrikeEffect));
        }
        EventManager.RemoveHandler(this);
    }
}
