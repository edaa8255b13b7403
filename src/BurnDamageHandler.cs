using System.Collections.Generic;

/// <summary>
/// Keeps the burning stacks set on enemies (Mystera Annur's flames). Each stack adds a point of
/// magic damage to every blow the player lands on the burning enemy, so the stacks are written
/// into the attack info before the attack is resolved.
/// </summary>
public class BurnDamageHandler : GameEventHandler
{
    protected Dictionary<EnemyBase, int> burningStacks;

    public BurnDamageHandler() : base(-1)
    {
        typeList.Add(typeof(AttackEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        typeList.Add(typeof(EnemyQuietRemoveEvent));
        simulatedTypeList.Add(typeof(AttackEvent));
        burningStacks = new Dictionary<EnemyBase, int>();
    }

    public static BurnDamageHandler GetHandler()
    {
        return (BurnDamageHandler)EventManager.GetHandlerByType(typeof(BurnDamageHandler));
    }

    public void AddBurn(EnemyBase _enemy, int _stacks)
    {
        int stacks;
        burningStacks.TryGetValue(_enemy, out stacks);
        burningStacks[_enemy] = stacks + _stacks;
    }

    public int GetBurn(EnemyBase _enemy)
    {
        int stacks;
        burningStacks.TryGetValue(_enemy, out stacks);
        return stacks;
    }

    public virtual void ProcessGameEvent(AttackEvent _event)
    {
        if (_event.attackInfo != null)
            _event.attackInfo.enemyBurningStacks = GetBurn(_event.enemy);
    }

    public virtual void ProcessSimulatedGameEvent(AttackEvent _event)
    {
        if (_event.attackInfo != null)
            _event.attackInfo.enemyBurningStacks = GetBurn(_event.enemy);
    }

    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        burningStacks.Remove(_event.enemy);
    }

    public virtual void ProcessGameEvent(EnemyQuietRemoveEvent _event)
    {
        burningStacks.Remove(_event.enemy);
    }
}
