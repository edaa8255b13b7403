/// <summary>
/// The summoned zombie dog fights beside the player: after every melee blow it bites the same
/// enemy for the player's level in damage, for Bites bites.
/// </summary>
public class ZombieDogHandler : GameEventHandler
{
    public const int Bites = 10;

    protected ZombieDogItem item;
    protected int bitesLeft;

    public ZombieDogHandler(ZombieDogItem _item) : base((int)HandlerType.ItemHandler)
    {
        item = _item;
        bitesLeft = Bites;
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        if (!enemy.IsAlive || enemy.Health <= 0)
            return;
        enemy.TakeDamage(_event.player.Level);
        bitesLeft--;
        if (bitesLeft <= 0)
        {
            EventManager.RemoveHandler(this);
        }
    }
}
