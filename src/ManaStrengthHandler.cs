/// <summary>
/// Strength drawn from a charged pickup: the player's base damage is raised by the amount until
/// the next spell is paid for; a lasting one stays for good.
/// </summary>
public class ManaStrengthHandler : GameEventHandler
{
    protected int damage;
    protected bool lasting;
    protected bool applied;

    public ManaStrengthHandler(int _damage, bool _lasting) : base((int)HandlerType.ItemHandler)
    {
        damage = _damage;
        lasting = _lasting;
        applied = false;
        typeList.Add(typeof(SpendManaSuccessEvent));
    }

    public override void PreAdditionHook()
    {
        base.PreAdditionHook();
        if (!applied && GameManager.player != null)
        {
            applied = true;
            GameManager.player.BaseDamage += damage;
        }
    }

    public virtual void ProcessGameEvent(SpendManaSuccessEvent _event)
    {
        if (lasting || !applied || _event.manaCost <= 0)
            return;
        applied = false;
        _event.player.BaseDamage -= damage;
        EventManager.RemoveHandler(this);
    }
}
