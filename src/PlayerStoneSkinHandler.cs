/// <summary>
/// Stone skin: the player's StoneSkinValue counts DamageReductionEffect stacks granted by stone
/// (Binlor's boon). Every enemy blow that lands chips one of them away.
/// </summary>
public class PlayerStoneSkinHandler : GameEventHandler
{
    public PlayerStoneSkinHandler() : base(10)
    {
        typeList.Add(typeof(EnemyDealMeleeDamageEvent));
    }

    public static void AddStoneSkin(PlayerObject _player, int _stacks)
    {
        for (int i = 0; i < _stacks; i++)
        {
            _player.Effects.AddEffect(typeof(DamageReductionEffect));
        }
        _player.StoneSkinValue += _stacks;
    }

    public virtual void ProcessGameEvent(EnemyDealMeleeDamageEvent _event)
    {
        PlayerObject player = _event.player;
        if (player.StoneSkinValue <= 0)
            return;
        player.StoneSkinValue--;
        if (player.Effects.CheckEffect(typeof(DamageReductionEffect)))
        {
            player.Effects.RemoveEffect(typeof(DamageReductionEffect));
        }
        EventManager.AddEvent(new AudioWallBreakEvent(0.01f, false));
    }
}
