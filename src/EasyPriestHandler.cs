/// <summary>
/// The priest's trial: prayer strengthens medicine, so each health potion heals the player's
/// level more.
/// The trial is told to the player on the first step (TrialHandler).
/// </summary>
public class EasyPriestHandler : TrialHandler
{
    public EasyPriestHandler() : base("DungeonSign_EasyPriest_Intro")
    {
        typeList.Add(typeof(QuaffHealthPotionEvent));
    }

    public virtual void ProcessGameEvent(QuaffHealthPotionEvent _event)
    {
        EventManager.AddEvent(new PlayerHealthEvent(_event.player, _event.player.Level));
    }
}
