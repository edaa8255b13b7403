using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the handler a god adds while the player worships it (built by GodHandler through the
/// (GodBase) constructor). It takes the piety for boons, hands out the worship gift, and gives the
/// subclasses Like/Dislike, which change piety, log a message and open the god's likes and dislikes
/// in the codex. Piety itself is applied by GodHandler (PlayerPietyEvent).
/// </summary>
public class BaseGodHandler : GameEventHandler
{
    protected GodBase god;
    protected bool giftGiven;

    public GodBase God
    {
        get { return god; }
    }

    public BaseGodHandler(GodBase _god) : base(5)
    {
        god = _god;
        giftGiven = false;
        typeList.Add(typeof(OnWorshipEvent));
        typeList.Add(typeof(ConvertGodMessageEvent));
    }

    public virtual void ProcessGameEvent(OnWorshipEvent _event)
    {
        GiveGift();
    }

    /// <summary>
    /// The god the player converted to speaks its welcome and takes its price in piety.
    /// </summary>
    public virtual void ProcessGameEvent(ConvertGodMessageEvent _event)
    {
        if (_event.godHandler != this)
            return;
        if (_event.pietyCost > 0)
        {
            EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_event.pietyCost, true));
        }
        god.AddSpokenMessage(god.WorshipBoon.description);
        GiveGift();
    }

    protected void GiveGift()
    {
        if (giftGiven)
            return;
        giftGiven = true;
        EventManager.AddEvent(new CodexAddGodMainEntryEvent(god));
        OnWorship(GameManager.player);
    }

    /// <summary>
    /// What joining the god gives at once (a glyph for most gods).
    /// </summary>
    protected virtual void OnWorship(PlayerObject _player)
    {
    }

    /// <summary>
    /// Pays for a boon: false (and nothing taken) when the piety does not cover it or the boon is
    /// used up. The boon is marked used, which logs it.
    /// </summary>
    protected bool TakeBoon(GodBoonEvent _event)
    {
        PlayerObject player = GameManager.player;
        if (_event.god != null && _event.god.GetType() != god.GetType())
            return false;
        foreach (BoonInfo boon in god.Boons)
        {
            if (boon.boonEventType == _event.GetType() && boon.used && !boon.repeatable)
                return false;
        }
        if (player.Piety < _event.cost)
        {
            EventManager.AddEvent(new AudioItemUnableToUseEvent(0f));
            return false;
        }
        EventManager.AddEvent(new PlayerPietyEvent(player, -_event.cost, true));
        god.SetBoonUsed(_event);
        EventManager.AddEvent(new RecordGodBoonEvent(god));
        EventManager.AddEvent(new AudioBuffEvent(0f));
        EventManager.AddEvent(new UIRefreshTabPanelsEvent());
        return true;
    }

    /// <summary>
    /// Something the god likes: piety, a line in the piety log and the codex entry for it.
    /// </summary>
    protected void Like(int _piety, string _key)
    {
        if (_piety <= 0)
            return;
        LogMessage(_key);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, _piety));
    }

    protected void Dislike(int _piety, string _key)
    {
        if (_piety <= 0)
            return;
        LogMessage(_key);
        EventManager.AddEvent(new PlayerPietyEvent(GameManager.player, -_piety));
    }

    protected void LogMessage(string _key)
    {
        PietyEffectBase message = new PietyEffectBase(god.SpriteNumber);
        message.Message = TextManager.getTextManager().GetText(_key);
        god.AddPietyMessage(message);
        string kind = _key.StartsWith("GodAngry") ? "bad|" : "good|";
        EventManager.AddEvent(new CodexAddEntryEvent(CodexHandler.GodPrefix + kind + _key));
    }

    protected void GiveItem(InventoryItem _item)
    {
        EventManager.AddEvent(new InventoryAddItemEvent(GameManager.player, _item));
    }

    /// <summary>
    /// Takes one potion of the type from the inventory, if there is one.
    /// </summary>
    protected void TakeItem(System.Type _itemType)
    {
        InventoryItem item = GameManager.player.Inventory.GetItemByType(_itemType);
        if (item != null)
        {
            EventManager.AddEvent(new InventoryRemoveItemEvent(GameManager.player, item));
        }
    }

    protected void AddMagicResist(PlayerObject _player, int _amount)
    {
        _player.Effects.AddEffectInstance(typeof(MagicResistEffect), new MagicResistEffect(_player.Effects, _amount, _player.MaxResistance));
    }

    protected void AddPhysicalResist(PlayerObject _player, int _amount)
    {
        _player.Effects.AddEffectInstance(typeof(PhysicalResistEffect), new PhysicalResistEffect(_player.Effects, _amount, _player.MaxResistance));
    }

    protected void RestoreHealthPercent(PlayerObject _player, int _percent)
    {
        int amount = Mathf.FloorToInt(_player.HealthMax * _percent / 100f);
        EventManager.AddEvent(new PlayerHealthEvent(_player, amount));
        EventManager.AddEvent(new AnimHealEvent(new GridPos(_player.GridPosX, _player.GridPosY), 0.01f));
    }

    protected void RestoreManaPercent(PlayerObject _player, int _percent)
    {
        int amount = Mathf.Max(1, Mathf.FloorToInt(_player.ManaMax * _percent / 100f));
        EventManager.AddEvent(new PlayerManaEvent(_player, amount));
    }

    /// <summary>
    /// Every live enemy on the current level.
    /// </summary>
    protected List<EnemyBase> EnemiesOnLevel()
    {
        List<EnemyBase> enemies = new List<EnemyBase>();
        GridLevel level = GameManager.gridManager.CurrentGrid;
        for (int x = 0; x < level.xBlocks; x++)
        {
            for (int y = 0; y < level.yBlocks; y++)
            {
                if (level.IsEnemy(x, y) && level.GetEnemy(x, y).IsAlive)
                    enemies.Add(level.GetEnemy(x, y));
            }
        }
        return enemies;
    }
}
