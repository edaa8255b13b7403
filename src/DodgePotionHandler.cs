/// <summary>
/// A dodge potion's dodge chance, held as a DodgeEffect while the handler is registered. A
/// one-shot potion lasts until the next enemy blow, dodged or not.
/// </summary>
public class DodgePotionHandler : GameEventHandler
{
    /// <summary>
    /// Percentage given to DodgeEffect; Expire removes an instance built with this same value.
    /// </summary>
    protected int dodgePercentage;
    protected bool oneShot;
    /// <summary>
    /// Set once the DodgeEffect is added; it keeps the effect from being added twice or removed
    /// when none was added.
    /// </summary>
    protected bool applied;

    public DodgePotionHandler(int _dodgePercentage, bool _oneShot) : base((int)HandlerType.ItemHandler)
    {
        dodgePercentage = _dodgePercentage;
        oneShot = _oneShot;
        applied = false;
        typeList.Add(typeof(PlayerDodgeEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }

    /// <summary>
    /// Adds the DodgeEffect at most once; if no player exists yet, nothing is added and applied
    /// stays false.
    /// </summary>
    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        if (!applied && GameManager.player != null)
        {
            applied = true;
            GameManager.player.Effects.AddEffectInstance(typeof(DodgeEffect), new DodgeEffect(GameManager.player.Effects, dodgePercentage));
        }
    }

    /// <summary>
    /// Both a dodge and an enemy melee blow end a one-shot potion; a lasting one ignores both.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDodgeEvent _event)
    {
        if (oneShot)
            Expire();
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        if (oneShot)
            Expire();
    }

    protected void Expire()
    {
        if (!applied)
            return;
        applied = false;
        PlayerObject player = GameManager.player;
        if (player.Effects.CheckEffect(typeof(DodgeEffect)))
        {
            // Removal goes by type plus a matching instance, and CheckEffect above skips it if the
            // effect is already gone.
            player.Effects.RemoveEffectInstance(typeof(DodgeEffect), new DodgeEffect(player.Effects, dodgePercentage));
        }
        EventManager.RemoveHandler(this);
    }
}
