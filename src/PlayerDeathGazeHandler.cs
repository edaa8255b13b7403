/// <summary>
/// A death gaze turns the player to stone: all remaining health goes at once, so death protection
/// (PlayerDeathHandler) is the only way out.
/// </summary>
public class PlayerDeathGazeHandler : GameEventHandler
{
    public PlayerDeathGazeHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerPetrificationEvent));
    }

    public virtual void ProcessGameEvent(PlayerPetrificationEvent _event)
    {
        PlayerObject player = _event.player;
        if (player.Health <= 0)
            return;
        EventManager.AddEvent(new AnimFreezeEvent(new GridPos(player.GridPosX, player.GridPosY), 0.01f));
        player.TakeDamage(-player.Health);
    }
}
