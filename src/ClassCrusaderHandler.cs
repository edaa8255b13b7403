/// <summary>
/// The crusader's momentum: each melee blow dealt adds a point, and any blow taken that hurts
/// loses it all.
/// </summary>
public class ClassCrusaderHandler : GameEventHandler
{
    public ClassCrusaderHandler() : base(5)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }

    CrusaderMomentumEffect Momentum(PlayerObject _player)
    {
        return (CrusaderMomentumEffect)_player.Effects.GetEffectInstance(typeof(CrusaderMomentumEffect));
    }

    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        CrusaderMomentumEffect momentum = Momentum(_event.player);
        if (momentum != null)
        {
            momentum.Momentum++;
        }
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        CrusaderMomentumEffect momentum = Momentum(_event.player);
        if (momentum != null && _event.damage > 0)
        {
            momentum.Momentum = 0;
        }
    }
}
