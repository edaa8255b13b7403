/*
 * Handles the enemy side of combat through events. Melee and spell damage are applied with a
 * queued hit animation and sound, and a melee hit leaves the player's strike effects on an enemy
 * that survives it. A poison event swaps the enemy's regeneration handler for a poison handler,
 * keeping the old one. Death takes the enemy off its grid, clears the remembered selection and
 * resets the path. Spell damage also has a simulated path that only predicts magic retaliation.
 * Much of the work is raised as further events (poison, retaliation, animation, audio), so its
 * effects follow through the event manager.
 */
using UnityEngine;

/// <summary>
/// Applies the player's blows and spells to enemies, with what the player's strike effects leave
/// on them, and takes dead enemies off the grid.
/// </summary>
public class EnemyDamageHandler : GameEventHandler
{
    public EnemyDamageHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(PlayerDealMeleeDamageEvent));
        typeList.Add(typeof(PlayerDealSpellDamageEvent));
        typeList.Add(typeof(EnemyPoisonEvent));
        typeList.Add(typeof(EnemyDeathEvent));
        // Only spell damage has a simulated path, handled by ProcessSimulatedGameEvent.
        simulatedTypeList.Add(typeof(PlayerDealSpellDamageEvent));
    }

    /// <summary>
    /// Applies a melee hit, then leaves the player's strike effects on the enemy only if it is
    /// still alive.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealMeleeDamageEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        PlayerObject player = _event.player;

        ShowHit(enemy, _event.damage);
        enemy.TakeDamage(_event.damage);

        // Strike effects only stick to an enemy that is still standing.
        if (enemy.IsAlive)
        {
            if (player.Effects.CheckEffect(typeof(CorrosiveEffect)))
            {
                // Each corrosive stack on the player adds one corroded effect, so three stacks add
                // it three times.
                int stacks = player.Effects.GetEffectInstance(typeof(CorrosiveEffect)).EffectCount;
                for (int i = 0; i < stacks; i++)
                {
                    enemy.Effects.AddEffect(typeof(CorrodedEffect));
                }
            }
            if (player.Effects.CheckEffect(typeof(PoisonStackStrikeEffect)))
            {
                // The player's strike amount becomes the stack count of a new poison stack
                // instance on the enemy, and the poison event that follows installs the poison
                // handler.
                int stacks = ((PoisonStackStrikeEffect)player.Effects.GetEffectInstance(typeof(PoisonStackStrikeEffect))).amount;
                enemy.Effects.AddEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(enemy.Effects, stacks, enemy));
                EventManager.AddEvent(new EnemyPoisonEvent(player, enemy));
            }
            if (player.Effects.CheckEffect(typeof(PoisonStrikeEffect)))
            {
                // Plain poison strike raises only the poison event; its handler gives the enemy a
                // one-stack poison effect if it has none yet.
                EventManager.AddEvent(new EnemyPoisonEvent(player, enemy));
            }
        }
        // Panels are refreshed after every hit, whether or not the enemy survived.
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    /// <summary>
    /// A spell's damage; an enemy with magic retaliation that lives through it strikes back.
    /// </summary>
    public virtual void ProcessGameEvent(PlayerDealSpellDamageEvent _event)
    {
        ShowHit(_event.enemy, _event.damage);
        _event.enemy.TakeDamage(_event.damage);
        if (_event.enemy.IsAlive && _event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)))
        {
            EventManager.AddEvent(new MagicRetaliationEvent(_event.player, _event.enemy, _event.attackInfo));
        }
        GameManager.interfaceManager.PanelStack.RefreshPanels();
    }

    /// <summary>
    /// Predicts retaliation without applying any damage, so it cannot ask the enemy whether it
    /// lives.
    /// </summary>
    public virtual void ProcessSimulatedGameEvent(PlayerDealSpellDamageEvent _event)
    {
        // Survival is judged from the attack info through AttackHandler.EnemySurvives, so a null
        // attack info means no retaliation is predicted.
        if (_event.enemy.Effects.CheckEffect(typeof(MagicRetaliationEffect)) && _event.attackInfo != null && AttackHandler.EnemySurvives(_event.attackInfo))
        {
            EventManager.AddSimulatedEvent(new MagicRetaliationEvent(_event.player, _event.enemy, _event.attackInfo));
        }
    }

    /// <summary>
    /// A poisoned enemy stops regenerating and loses health as the player explores instead; its
    /// regen handler is kept aside by the poison handler until the poison pops.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyPoisonEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        // Dead and undead enemies ignore poison entirely: no stack effect, no handler swap and no
        // animation.
        if (!enemy.IsAlive || enemy.Effects.CheckEffect(typeof(UndeadEffect)))
            return;

        // A poison event without an existing stack effect starts the enemy at one stack; an
        // existing stack is left unchanged.
        if (!enemy.Effects.CheckEffect(typeof(PoisonStackEnemyEffect)))
        {
            enemy.Effects.AddEffectInstance(typeof(PoisonStackEnemyEffect), new PoisonStackEnemyEffect(enemy.Effects, 1, enemy));
        }

        // The swap happens once: a later poison event finds the poison handler already in place
        // and skips, so the saved regen handler is never overwritten by the poison handler itself.
        if (enemy.RegenHandler == null || enemy.RegenHandler.GetType() != typeof(EnemyPoisonHandler))
        {
            EnemyPoisonHandler poisonHandler = new EnemyPoisonHandler(enemy);
            if (enemy.RegenHandler != null)
            {
                // The old regen handler stops receiving events but is kept on the poison handler
                // so it can be put back.
                EventManager.RemoveHandler(enemy.RegenHandler);
                poisonHandler.OldRegenHandler = enemy.RegenHandler;
            }
            enemy.RegenHandler = poisonHandler;
            EventManager.AddHandler(poisonHandler);
        }
        // The poison animation plays on every poison event that gets this far, even when the
        // handler was already in place.
        EventManager.AddEvent(new AnimPoisonEvent(new GridPos(enemy.GridPosX, enemy.GridPosY), 0.1f));
    }

    /// <summary>
    /// The enemy leaves the grid here; handlers of lower rank still read its place from the event.
    /// </summary>
    public virtual void ProcessGameEvent(EnemyDeathEvent _event)
    {
        EnemyBase enemy = _event.enemy;
        GridLevel level = enemy.ParentLevel;

        EventManager.AddEvent(new EnemyRemoveIndicatorEvent(new GridPos(enemy.GridPosX, enemy.GridPosY)));
        enemy.Kill();
        // The grid cell is cleared only if it still holds this very enemy, so another enemy at
        // that spot stays, and an enemy with no level is skipped.
        if (level != null && level.IsEnemy(enemy.GridPosX, enemy.GridPosY) && level.GetEnemy(enemy.GridPosX, enemy.GridPosY) == enemy)
        {
            level.RemoveEnemy(enemy.GridPosX, enemy.GridPosY);
        }

        // The dying enemy is unselected only if it is the one remembered; a missing selection
        // handler is tolerated.
        LastEnemySelectionHandler selection = (LastEnemySelectionHandler)EventManager.GetHandlerByType(typeof(LastEnemySelectionHandler));
        if (selection != null && selection.Enemy == enemy)
        {
            selection.UnselectEnemy();
        }

        // Panels marked to close on mouse grid events are removed, and the path manager, when
        // there is one, is asked for a path at (-1, -1).
        GameManager.interfaceManager.PanelStack.RemovePanels(RemoveOnEnum.MouseGridEvent);
        if (GameManager.interfaceManager.pathManager != null)
        {
            GameManager.interfaceManager.pathManager.GeneratePath(-1, -1);
        }
    }

    /// <summary>
    /// Queues the visual and sound of a hit only for enemies on the current grid; enemies elsewhere
    /// still take damage in the callers but show nothing.
    /// </summary>
    protected virtual void ShowHit(EnemyBase _enemy, int _damage)
    {
        if (_enemy.ParentLevel != GameManager.gridManager.CurrentGrid)
            return;
        // World position is the level's transform plus the centre of the enemy's cell (+0.5 on
        // each axis), at z -2.
        Vector3 position = _enemy.ParentLevel.transform.position + new Vector3(_enemy.GridPosX + 0.5f, _enemy.GridPosY + 0.5f, -2f);
        EventManager.AddEvent(new AnimSliceEvent(position, _enemy.GetHitRotation(true), _enemy.HitDelay, true, false, false));
        // A zero-damage hit still shows the slice but is silent; the sound gets a random integer
        // from 1 to 9 (the integer upper bound 10 is exclusive) and a random float from 0.9 to
        // 1.1.
        if (_damage > 0)
        {
            EventManager.AddEvent(new AudioEnemyHitEvent(0.01f, Random.Range(1, 10), Random.Range(0.9f, 1.1f)));
        }
    }
}
