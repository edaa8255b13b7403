using System.Collections.Generic;

/// <summary>
/// Records codex entries in the info carrier. A new entry goes into both CodexEntries and
/// CodexEntriesNew; the codex panel marks it read. Keys are "number|data", the number being the
/// entry kind CodexMainPanel.GetCodexPanel switches on.
/// </summary>
public class CodexHandler : GameEventHandler
{
    public const string GlyphPrefix = "1|";
    public const string BossPrefix = "2|";
    public const string ClassPrefix = "3|";
    public const string GodPrefix = "4|";
    public const string RacePrefix = "5|";
    public const string PlayerEffectPrefix = "6|";
    public const string EnemyEffectPrefix = "7|";
    public const string LorePrefix = "8|";
    public const string ItemPrefix = "9|";
    public const string CreditPrefix = "10|";

    public CodexHandler() : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(CodexAddEntryEvent));
        typeList.Add(typeof(CodexAddBossEntryEvent));
        typeList.Add(typeof(CodexAddClassEntryEvent));
        typeList.Add(typeof(CodexAddCreditEntryEvent));
        typeList.Add(typeof(CodexAddEffectEnemyEntryEvent));
        typeList.Add(typeof(CodexAddEffectPlayerEntryEvent));
        typeList.Add(typeof(CodexAddGodMainEntryEvent));
        typeList.Add(typeof(CodexAddGodPunishEntryEvent));
        typeList.Add(typeof(CodexRemoveEntryEvent));
        typeList.Add(typeof(CodexSeekItemEvent));
        typeList.Add(typeof(CodexSetPageEvent));
    }

    /// <summary>
    /// An entry already known is left alone, so it is flagged new only the first time.
    /// </summary>
    public static void AddEntry(string _entry)
    {
        InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
        if (infoCarrier.CodexEntries == null)
        {
            infoCarrier.CodexEntries = new HashSet<string>();
        }
        if (infoCarrier.CodexEntriesNew == null)
        {
            infoCarrier.CodexEntriesNew = new HashSet<string>();
        }
        if (!infoCarrier.CodexEntries.Contains(_entry))
        {
            infoCarrier.CodexEntries.Add(_entry);
            infoCarrier.CodexEntriesNew.Add(_entry);
        }
    }

    public virtual void ProcessGameEvent(CodexAddEntryEvent _event)
    {
        AddEntry(_event.entry);
    }

    public virtual void ProcessGameEvent(CodexAddBossEntryEvent _event)
    {
        AddEntry(BossPrefix + _event.entry);
    }

    public virtual void ProcessGameEvent(CodexAddClassEntryEvent _event)
    {
        AddEntry(ClassPrefix + _event.entry);
    }

    public virtual void ProcessGameEvent(CodexAddCreditEntryEvent _event)
    {
        AddEntry(CreditPrefix + _event.entry);
    }

    public virtual void ProcessGameEvent(CodexAddEffectEnemyEntryEvent _event)
    {
        AddEntry(EnemyEffectPrefix + _event.entry);
    }

    public virtual void ProcessGameEvent(CodexAddEffectPlayerEntryEvent _event)
    {
        AddEntry(PlayerEffectPrefix + _event.entry);
    }

    /// <summary>
    /// Meeting a god opens its main page, its likes and dislikes pages and one page per boon.
    /// </summary>
    public virtual void ProcessGameEvent(CodexAddGodMainEntryEvent _event)
    {
        string godName = _event.god.GetType().ToString();
        AddEntry(GodPrefix + "main|" + godName);
        AddEntry(GodPrefix + "good_main|" + godName);
        AddEntry(GodPrefix + "bad_main|" + godName);
        for (int i = 0; i < _event.god.Boons.Count; i++)
        {
            AddEntry(GodPrefix + "boons|" + godName + "|" + i);
        }
    }

    public virtual void ProcessGameEvent(CodexAddGodPunishEntryEvent _event)
    {
        AddEntry(GodPrefix + "punish|" + _event.entry);
    }

    public virtual void ProcessGameEvent(CodexRemoveEntryEvent _event)
    {
        InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
        if (infoCarrier.CodexEntries != null)
        {
            infoCarrier.CodexEntries.Remove(_event.entry);
        }
        if (infoCarrier.CodexEntriesNew != null)
        {
            infoCarrier.CodexEntriesNew.Remove(_event.entry);
        }
    }

    public virtual void ProcessGameEvent(CodexSeekItemEvent _event)
    {
        _event.codex.SeekItem(_event.entry);
    }

    /// <summary>
    /// The page buttons belong to the one codex panel, which CreateNew returns once it exists.
    /// </summary>
    public virtual void ProcessGameEvent(CodexSetPageEvent _event)
    {
        CodexMainPanel.CreateNew().SetPage(_event.category, _event.page);
    }
}
