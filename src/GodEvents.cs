using System;

/// <summary>
/// Gods, altars and piety in the dungeon.
/// </summary>
public class AltarSmashEvent : GameEvent {
    
    public PlayerObject player;
    public AltarInteraction altar;
    /// <summary>
    /// The god may punish the smash (unless the player carries an AgnosticItem).
    /// </summary>
    public bool badShitHappens;
    
    public AltarSmashEvent(PlayerObject _player, AltarInteraction _altar, bool _badShitHappens) {
        player = _player;
        altar = _altar;
        badShitHappens = _badShitHappens;
    }
}
/// <summary>
/// Smashes whatever altar stands on the given tile.
/// </summary>
public class AltarSmashLocationEvent : GameEvent {
    
    public GridLevel grid;
    public GridPos pos;
    public bool badShitHappens;
    
    public AltarSmashLocationEvent(GridLevel _grid, GridPos _pos, bool _badShitHappens) {
        grid = _grid;
        pos = _pos;
        badShitHappens = _badShitHappens;
    }
}
/// <summary>
/// Converts to the god: its handler (godHandlerType, built with the god) replaces the current one,
/// for pietyCost piety.
/// </summary>
public class ConvertGodEvent : GameEvent {
    
    public Type godHandlerType;
    public GodBase god;
    public int pietyCost;
    
    public ConvertGodEvent(Type _godHandlerType, GodBase _god, int _pietyCost) {
        godHandlerType = _godHandlerType;
        god = _god;
        pietyCost = _pietyCost;
    }
}
public class ConvertGodMessageEvent : GameEvent {
    
    public BaseGodHandler godHandler;
    public int pietyCost;
    
    public ConvertGodMessageEvent(BaseGodHandler _godHandler, int _pietyCost) {
        godHandler = _godHandler;
        pietyCost = _pietyCost;
    }
}
public class WorshipGodEvent : GameEvent {
    
    public Type godHandlerType;
    public GodBase god;
    
    public WorshipGodEvent(Type _godHandlerType, GodBase _god) {
        godHandlerType = _godHandlerType;
        god = _god;
    }
}
/// <summary>
/// Sent after a god is first worshipped.
/// </summary>
public class OnWorshipEvent : GameEvent {
    
    public OnWorshipEvent() {
    }
}
public class PactAcceptEvent : GameEvent {
    
    public GodBase god;
    
    public PactAcceptEvent(GodBase _god) {
        god = _god;
    }
}
public class GodAngerEvent : GameEvent {
    
    public PlayerObject player;
    public GodBase god;
    
    public GodAngerEvent(PlayerObject _player, GodBase _god) {
        player = _player;
        god = _god;
    }
}
public class GodCanPunishEvent : GameEvent {
    
    public GodBase god;
    
    public GodCanPunishEvent(GodBase _god) {
        god = _god;
    }
}
/// <summary>
/// The god menu key went down (keyDown) or up; playerStartLocation is where the player stood.
/// </summary>
public class GodMenuShortcutEvent : GameEvent {
    
    public bool keyDown;
    public GridPos playerStartLocation;
    
    public GodMenuShortcutEvent(bool _keyDown, GridPos _playerStartLocation) {
        keyDown = _keyDown;
        playerStartLocation = _playerStartLocation;
        storeEvent = false;
    }
}
/// <summary>
/// Counts a boon taken from the god in the stats.
/// </summary>
public class RecordGodBoonEvent : GameEvent {
    
    public GodBase god;
    
    public RecordGodBoonEvent(GodBase _god) {
        god = _god;
    }
}
public class LogBoonTakenEvent : GameEvent {
    
    public BoonInfo boonInfo;
    
    public LogBoonTakenEvent(BoonInfo _boonInfo) {
        boonInfo = _boonInfo;
    }
}
public class AddPietyLogMessageEvent : GameEvent {
    
    public PietyEffectBase message;
    
    public AddPietyLogMessageEvent(PietyEffectBase _message) {
        message = _message;
    }
}
public class PlayerExcommunicateEvent : GameEvent {
    
    public PlayerObject player;
    public GodBase god;
    
    public PlayerExcommunicateEvent(PlayerObject _player, GodBase _god) {
        player = _player;
        god = _god;
    }
}
public class UIGodMenuEvent : GameEvent {
    
    public GodBase god;
    
    public UIGodMenuEvent(GodBase _god) {
        god = _god;
        storeEvent = false;
    }
}
/// <summary>
/// Shows the info panel of a boon on an altar, or hides it when it shows that boon already.
/// </summary>
public class UIShowBoonInfoPanel : GameEvent {
    
    public BoonInfo boonInfo;
    public AltarInteraction altar;
    
    public UIShowBoonInfoPanel(BoonInfo _boonInfo, AltarInteraction _altar) {
        boonInfo = _boonInfo;
        altar = _altar;
        storeEvent = false;
    }
}
public class UIHideBoonInfoPanel : GameEvent {
    
    public UIHideBoonInfoPanel() {
        storeEvent = false;
    }
}
public class UIClickBoonChooseButtonEvent : GameEvent {
    
    public UIClickBoonChooseButtonEvent() {
        storeEvent = false;
    }
}
public class UIRefreshBoonButtonEvent : GameEvent {
    
    public BoonButton button;
    
    public UIRefreshBoonButtonEvent(BoonButton _button) {
        button = _button;
        storeEvent = false;
    }
}
public class UIPietyLogToggleEvent : GameEvent {
    
    public UIPietyLogToggleEvent() {
        storeEvent = false;
    }
}
