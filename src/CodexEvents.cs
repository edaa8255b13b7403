using System;

/// <summary>
/// Codex entries; an entry is the key of a codex page, kept in InfoCarrier.CodexEntries.
/// </summary>
public class CodexAddEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexAddEntryEvent(string _entry) {
        entry = _entry;
    }
}
public class CodexAddBossEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexAddBossEntryEvent(string _entry) {
        entry = _entry;
    }
}
public class CodexAddClassEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexAddClassEntryEvent(string _entry) {
        entry = _entry;
    }
}
public class CodexAddCreditEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexAddCreditEntryEvent(string _entry) {
        entry = _entry;
    }
}
public class CodexAddEffectEnemyEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexAddEffectEnemyEntryEvent(string _entry) {
        entry = _entry;
    }
}
public class CodexAddEffectPlayerEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexAddEffectPlayerEntryEvent(string _entry) {
        entry = _entry;
    }
}
/// <summary>
/// Opens a god's pages; given as the god or as its type (as the kingdom keeps its gods).
/// </summary>
public class CodexAddGodMainEntryEvent : GameEvent {
    
    public GodBase god;
    
    public CodexAddGodMainEntryEvent(GodBase _god) {
        god = _god;
    }
    public CodexAddGodMainEntryEvent(Type _godType) {
        god = (GodBase)InstanceBuilder.Build(_godType);
    }
}
public class CodexAddGodPunishEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexAddGodPunishEntryEvent(string _entry) {
        entry = _entry;
    }
}
public class CodexRemoveEntryEvent : GameEvent {
    
    public string entry;
    
    public CodexRemoveEntryEvent(string _entry) {
        entry = _entry;
    }
}
/// <summary>
/// Turns the codex to the page of an entry.
/// </summary>
public class CodexSeekItemEvent : GameEvent {
    
    public CodexMainPanel codex;
    public string entry;
    
    public CodexSeekItemEvent(CodexMainPanel _codex, string _entry) {
        codex = _codex;
        entry = _entry;
        storeEvent = false;
    }
}
public class CodexSetPageEvent : GameEvent {
    
    public CodexCategoryEnum category;
    public int page;
    
    public CodexSetPageEvent(CodexCategoryEnum _category, int _page) {
        category = _category;
        page = _page;
        storeEvent = false;
    }
}
