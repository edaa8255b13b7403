/*
 * Drives the startup screen's profile flow: creating, choosing, loading, saving and deleting
 * profiles, showing save errors and getting a daily run ready. Each handler sets a StartupManager
 * state that decides what the screen shows, and most of them read or replace the shared
 * InfoCarrier data. Loading goes in steps: a profile choice becomes a LoadKingdomStartEvent that
 * starts an asynchronous disk read, and LoadKingdomEvent takes a save string, prefers a newer web
 * copy by orderStamp, prunes the kingdom event list and stores the save. The save handlers here
 * raise or set orderStamp so that this comparison can tell which copy is newer.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;
using System.Xml.Serialization;

// handles saving and loading from the startup screen
public class StartupSaveLoadHandler : GameEventHandler
{
    /// <summary>
    /// One FileIO instance serves every handler here for disk and web reads, writes and
    /// comparisons.
    /// </summary>
    private FileIO fileIO;

    public StartupSaveLoadHandler() : base(30)
    {
        fileIO = new FileIO();

        typeList.Add(typeof(SaveKingdomEvent));
        typeList.Add(typeof(SaveKingdomOutOfOrderEvent));
        typeList.Add(typeof(SaveKingdomCompleteEvent));
        typeList.Add(typeof(LoadKingdomEvent));
        typeList.Add(typeof(LoadKingdomStartEvent));
        typeList.Add(typeof(DeleteProfileEvent));
        typeList.Add(typeof(DeleteProfileCompleteEvent));
        typeList.Add(typeof(LoadProfileEvent));
        typeList.Add(typeof(LoadAlternateSaveEvent));
        typeList.Add(typeof(CreateNewProfileEvent));
        typeList.Add(typeof(RestartWithProfileEvent));
        typeList.Add(typeof(UIViewProfileEvent));
        typeList.Add(typeof(ManualCompareSavesEvent));
        typeList.Add(typeof(SetIgnoreSaveFailEvent));
        typeList.Add(typeof(UIUploadSaveErrorEvent));
        typeList.Add(typeof(UIDiskSaveErrorEvent));
        typeList.Add(typeof(UIDownloadSaveErrorEvent));
        typeList.Add(typeof(StartDailyEvent));
        typeList.Add(typeof(CancelDailyPrepEvent));
    }

    public virtual void ProcessGameEvent(SaveKingdomEvent _event)
    {
        StartupManager.SetState(StartupScreenStates.saving);

        // increate save counter
        InfoCarrier.GetInfoCarrier().SaveData.orderStamp += 1;

        // The stamp was just raised, so this save carries a higher number than earlier ones, and
        // that number is what LoadKingdomEvent compares when it chooses between the local and web
        // copies.
        fileIO.SerializeAndSave(InfoCarrier.GetInfoCarrier().SaveData, InfoCarrier.GetInfoCarrier().SaveData.profileName, InfoCarrier.GetInfoCarrier().SaveData.orderStamp, true);
    }

    public virtual void ProcessGameEvent(SaveKingdomOutOfOrderEvent _event)
    {
        StartupManager.SetState(StartupScreenStates.saving);

        // Takes the stamp given by the event instead of counting up, and marks the same number as
        // uploaded.
        InfoCarrier.GetInfoCarrier().SaveData.orderStamp = _event.orderStamp;
        InfoCarrier.GetInfoCarrier().SaveData.orderStampUpload = _event.orderStamp;

        fileIO.SerializeAndSave(InfoCarrier.GetInfoCarrier().SaveData, InfoCarrier.GetInfoCarrier().SaveData.profileName, InfoCarrier.GetInfoCarrier().SaveData.orderStamp, true);
    }

    public virtual void ProcessGameEvent(SaveKingdomCompleteEvent _event)
    {
        // Finishing a save only returns the screen to the entry state; no data changes here.
        StartupManager.SetState(StartupScreenStates.entry);
    }

    public virtual void ProcessGameEvent(LoadKingdomStartEvent _event)
    {
        fileIO.LoadFromDiskAsync(_event.profileName);
    }

    public virtual void ProcessGameEvent(LoadKingdomEvent _event)
    {
        string savestr = _event.saveData;

        SaveData savedata;

        // This literal is the same text CreateNewProfileEvent passes to SaveToDisk and SaveToWeb
        // for a fresh profile, and it builds a new kingdom instead of parsing. The shared block
        // below still runs for this case, so with TestOnline set the entry state is replaced by
        // loading.
        if (savestr == "newProfile")
        {
            savedata = new SaveData();
            SetupNewKingdom(savedata);
            InfoCarrier.GetInfoCarrier().SaveData = savedata;
            InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;

            StartupManager.SetState(StartupScreenStates.entry);
        }
        else if (savestr != string.Empty)
        {
            try
            {
                savedata = fileIO.DeserializeObject(savestr);

                // The web copy wins only when the local one parsed, both name the same profile and
                // the web stamp is strictly higher: a local stamp of 12 and a web stamp of 15 pick
                // the web data, while equal stamps keep the local one.
                if (InfoCarrier.GetInfoCarrier().SaveDataString.Length > 0 && savedata != null)
                {
                    // use the webSaveData if it is a higher orderStamp number
                    SaveData webSaveData = fileIO.DeserializeObject(InfoCarrier.GetInfoCarrier().SaveDataString);

                    if (savedata.profileName == webSaveData.profileName && webSaveData.orderStamp > savedata.orderStamp)
                    {
                        savedata = webSaveData;
                    }
                }
            }
            catch
            {
                // Any throw inside the try, including one from parsing the web copy, drops the
                // save, shows the format error and sends the raw string in a warning stat.
                savedata = null;
                StartupManager.SetState(StartupScreenStates.loading_error_format);
                EventManager.AddEvent(new SaveStatEvent("Warning", "save data format wrong. Save string was: " + savestr));
            }
        }
        else
        {
            // An empty string leaves nothing to load, so the player goes to the profile choice.
            StartupManager.SetState(StartupScreenStates.profile_choose);
            return;
        }

        if (savedata != null)
        {
            // The event's name overrides whatever name the stored save carried.
            savedata.profileName = _event.profileName;

            FlushExcessSaveEvents(savedata);

            InfoCarrier.GetInfoCarrier().SaveData = savedata;
            InfoCarrier.GetInfoCarrier().ProfileName = savedata.profileName;


            if (InfoCarrier.GetInfoCarrier().TestOnline)
            {
                // Online, the state stays loading while the saves are compared; offline, the
                // screen goes straight to entry.
                fileIO.CompareSave(false);

                StartupManager.SetState(StartupScreenStates.loading);
            }
            else StartupManager.SetState(StartupScreenStates.entry);
        }
    }

    /// <summary>
    /// Prunes the save's kingdom event list in three passes. Each locker kill is paired with the
    /// first unpaired reclaim of the same item type, and both are removed. Reclaims left without a
    /// kill are then removed, while kills without a reclaim stay. Last, a locker add is kept only
    /// if it is the latest one for its locker index and has an item type. Example: kills of types A
    /// and B with one reclaim of A remove that kill and reclaim pair and leave the kill of B.
    /// </summary>
    private void FlushExcessSaveEvents(SaveData _saveData)
    {
        // flush extra lockerKills
        List<LockerKillEvent> killEvents = new List<LockerKillEvent>();
        List<ReclaimLockerEvent> reclaimEvents = new List<ReclaimLockerEvent>();
        // Events are gathered into side lists first, because the builder list cannot be changed
        // while a foreach walks it.
        foreach (GameEvent ge in _saveData.KingdomBuilderList)
        {
            LockerKillEvent killEvent = ge as LockerKillEvent;
            if (killEvent != null) killEvents.Add(killEvent);

            ReclaimLockerEvent reclaimEvent = ge as ReclaimLockerEvent;
            if (reclaimEvent != null) reclaimEvents.Add(reclaimEvent);
        }

        foreach (LockerKillEvent killEvent in killEvents)
        {
            ReclaimLockerEvent matchingEvent = null;

            foreach (ReclaimLockerEvent reclaimEvent in reclaimEvents)
            {
                if (reclaimEvent.NewItemType.Type == killEvent.KillItemType.Type)
                {
                    matchingEvent = reclaimEvent;
                    break;
                }
            }

            if (matchingEvent != null)
            {
                // Taking the match out of reclaimEvents stops two kills of one type from pairing
                // with the same reclaim.
                reclaimEvents.Remove(matchingEvent);
                _saveData.KingdomBuilderList.Remove(matchingEvent);
                _saveData.KingdomBuilderList.Remove(killEvent);
                matchingEvent = null;
            }
        }

        // get reclaimed events that have no matching kills
        foreach (ReclaimLockerEvent reclaimEvent in reclaimEvents)
        {
            _saveData.KingdomBuilderList.Remove(reclaimEvent);
        }

        // remove any extra lockerAdd types
        List<int> usedSlots = new List<int>();

        // Walking from the end keeps the latest add for each index and lets RemoveAt shift only
        // items already visited. Example: adds for index 2 at positions 3 and 7 keep position 7
        // and remove position 3.
        for (int k = _saveData.KingdomBuilderList.Count-1; k >=0; k--)
        {
            LockerAddEvent aEvent = _saveData.KingdomBuilderList[k] as LockerAddEvent;    
            
            if(aEvent != null)
            {
                // An add with no item type is removed even when it is the latest for its index.
                if (!usedSlots.Contains(aEvent.lockerIdex) && aEvent.newItemType.Type != null)
                {
                    usedSlots.Add(aEvent.lockerIdex);
                }
                else
                {
                    _saveData.kingdomBuilderList.RemoveAt(k);
                }
            }
        }
    }

    /// <summary>
    /// Marks the tutorial root quest as both added and completed, turns the tutorial on and gives
    /// the save a new GUID as its unique ID. LoadKingdomEvent calls this for the newProfile text,
    /// and CreateNewProfileEvent calls it for a new profile.
    /// </summary>
    public void SetupNewKingdom(SaveData _saveData)
    {
        _saveData.KingdomBuilderList.Add(new QuestAddEvent(typeof(TutorialRootQuest)));
        _saveData.KingdomBuilderList.Add(new QuestCompleteEvent(typeof(TutorialRootQuest)));
        _saveData.tutorialEnabled = true;
        _saveData.UniqueSaveID = Guid.NewGuid().ToString();
    }

    public virtual void ProcessGameEvent(LoadProfileEvent _event)
    {
        StartupManager.SetState(StartupScreenStates.loading);

        if(_event.profileName == "default")
        {
            // With no default file on disk, the name becomes default_web when online, or empty
            // when offline, and the empty name leads to the profile choice below.
            if (!fileIO.CheckExistence("default"))
            {
                if (InfoCarrier.GetInfoCarrier().TestOnline)
                {
                    _event.profileName = "default_web";
                }
                else
                {
                    _event.profileName = string.Empty;
                }
            }

            // A change of 0 only makes sure a GoldEarned entry with an empty subcode exists in
            // StatsList, where StatsHandler adds a missing key at 0.
            EventManager.AddEvent(new SaveStatAccumulatorEvent("GoldEarned", string.Empty, 0));
        }

        string pName = _event.profileName;

        // Names starting with default, such as default_web, and ordinary names both start the
        // load; only the empty name skips it.
        if ((pName.IndexOf("default") == 0))
        {
            EventManager.AddEvent(new LoadKingdomStartEvent(pName));
        }
        else if(pName == string.Empty)
        {
            StartupManager.SetState(StartupScreenStates.profile_choose);
        }
        else
        {
            EventManager.AddEvent(new LoadKingdomStartEvent(pName));
        }
    }

    public virtual void ProcessGameEvent(UIViewProfileEvent _event)
    {
        // GameObject.Find only finds active objects, so ViewProfilePanel must be active in the
        // scene when this event runs.
        StartupViewProfilePanel panel = GameObject.Find("ViewProfilePanel").GetComponent<StartupViewProfilePanel>();

        panel.ProfileName = _event.profileName;
        panel.ProfileStatus = fileIO.GetProfileStatus(_event.profileName);

        StartupManager.SetState(StartupScreenStates.profile_choose_view);
    }

    public virtual void ProcessGameEvent(LoadAlternateSaveEvent _event)
    {
        // The chosen copy is marked as uploaded at its own stamp, saved under the event's profile
        // name and made current, with no change of state.
        _event.saveData.orderStampUpload = _event.saveData.orderStamp;

        fileIO.SerializeAndSave(_event.saveData, _event.profileName, _event.saveData.orderStamp, true);

        InfoCarrier.GetInfoCarrier().SaveData = _event.saveData;
    }

    public virtual void ProcessGameEvent(CreateNewProfileEvent _event)
    {
        // The name is trimmed before validation, so leading and trailing spaces never reach the
        // stored name.
        _event.profileName = _event.profileName.Trim();

        if (FileIO.IsValidFilename(_event.profileName))
        {
            // The default entry gets the new name, and the profile gets the newProfile text that
            // LoadKingdomEvent turns into a fresh kingdom. Both are written to disk and web with
            // stamp 0.
            fileIO.SaveToDisk("default", 0, _event.profileName);
            fileIO.SaveToDisk(_event.profileName, 0, "newProfile");

            fileIO.SaveToWeb("default", 0, 0, _event.profileName);
            fileIO.SaveToWeb(_event.profileName, 0, 0, "newProfile");

            // override default music setting for new users?
            MusicManager.GetMusicManager().createNewProfile = true;

            // The in-memory save is built here directly, so the switch to the kingdom needs no
            // load.
            SaveData savedata = new SaveData();

            SetupNewKingdom(savedata);

            savedata.profileName = _event.profileName;

            InfoCarrier.GetInfoCarrier().SaveData = savedata;
            InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;

            StartupManager.SetState(StartupScreenStates.entry);
            EventManager.AddEvent(new SwitchSceneEvent("KingdomScene"));
        }
        else
        {
            StartupManager.SetState(StartupScreenStates.profile_create_invalidName);
        }
    }

    public virtual void ProcessGameEvent(RestartWithProfileEvent _event)
    {
        // Resets session data in InfoCarrier to empty, null or placeholder values, then reloads
        // StartupScene with this profile's name set.
        InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
        InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
        InfoCarrier.GetInfoCarrier().ForceQuestRefresh = true;
        InfoCarrier.GetInfoCarrier().SaveData = null;
        InfoCarrier.GetInfoCarrier().SaveDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().RunDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().LootData = new LootData();

        InfoCarrier.GetInfoCarrier().MonsterTrophyValues = null;
        InfoCarrier.GetInfoCarrier().EncouragementValues = null;
        InfoCarrier.GetInfoCarrier().CodexEntries = null;
        InfoCarrier.GetInfoCarrier().CodexEntriesNew = null;
        InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Clear();

        // All three advisor task slots get the same placeholder goblin task.
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[0] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[1] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[2] = new KillMonsterTask(-1, 0, new TypeWrapper(typeof(Goblin)));



        InfoCarrier.GetInfoCarrier().AttackSelectMode = SelectModeEnum.Reset;
        InfoCarrier.GetInfoCarrier().EnemySelectButton = EnemySelectEnum.Reset;
        InfoCarrier.GetInfoCarrier().DragSelectMode = DragModeEnum.Reset;
        InfoCarrier.GetInfoCarrier().FilterMode = FilterModeEnum.Reset;
        InfoCarrier.GetInfoCarrier().RadialMenuMode = RadialModeEnum.Reset;

        Application.LoadLevel("StartupScene");
    }

    public virtual void ProcessGameEvent(DeleteProfileEvent _event)
    {
        StartupManager.SetState(StartupScreenStates.loading);
        // Deleting the active profile falls back to the default name and drops the loaded save.
        // The state stays loading until DeleteProfileCompleteEvent asks for the profile panel
        // again.
        fileIO.DeleteFromDisk(_event.profileName);

        if (InfoCarrier.GetInfoCarrier().ProfileName == _event.profileName)
        {
            InfoCarrier.GetInfoCarrier().ProfileName = "default";
            InfoCarrier.GetInfoCarrier().SaveData = null;
        }
    }

    public virtual void ProcessGameEvent(DeleteProfileCompleteEvent _event)
    {
        StartupManager.SetState(StartupScreenStates.loading);
        EventManager.AddEvent(new UILoadProfilePanelEvent());
    }

    public virtual void ProcessGameEvent(SetIgnoreSaveFailEvent _event)
    {
        InfoCarrier.GetInfoCarrier().IgnoreSaveFail = _event.ignore;
        // Choosing to ignore or not also marks the retry panel as closed.
        InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = false;
    }

    public virtual void ProcessGameEvent(ManualCompareSavesEvent _event)
    {
        // Fills the compare panel with the web and local copies before switching to its state.
        StartupCompareSavesPanel panel = GameObject.Find("CompareSavesPanel").GetComponent<StartupCompareSavesPanel>();

        panel.OnlineSave = _event.webData;
        panel.LocalSave = _event.localData;

        StartupManager.SetState(StartupScreenStates.manualSaveCompare);
    }

    public virtual void ProcessGameEvent(UIUploadSaveErrorEvent _event)
    {
        // The three error handlers share one error panel and differ only in the state they set:
        // upload failure, disk save failure or download failure.
        StartupErrorPanel panel = GameObject.Find("ErrorPanel").GetComponent<StartupErrorPanel>();

        panel.ProfileName = _event.profileName;

        StartupManager.SetState(StartupScreenStates.saving_error_connection);
    }

    public virtual void ProcessGameEvent(UIDiskSaveErrorEvent _event)
    {
        StartupErrorPanel panel = GameObject.Find("ErrorPanel").GetComponent<StartupErrorPanel>();

        panel.ProfileName = _event.profileName;

        StartupManager.SetState(StartupScreenStates.saving_error_disk);
    }

    public virtual void ProcessGameEvent(UIDownloadSaveErrorEvent _event)
    {
        StartupErrorPanel panel = GameObject.Find("ErrorPanel").GetComponent<StartupErrorPanel>();

        panel.ProfileName = _event.profileName;

        StartupManager.SetState(StartupScreenStates.loading_error_connection);
    }

    public virtual void ProcessGameEvent(StartDailyEvent _event)
    {
        InfoCarrier info = InfoCarrier.GetInfoCarrier();

        // Copies per-profile values from the loaded save into the session. The codex sets are new
        // HashSets, so entries added to them during the run leave the save's collections
        // unchanged.
        info.EncouragementValues = info.SaveData.EncouragementValues;
        info.CodexEntries = new HashSet<string>(info.SaveData.CodexEntries);
        info.CodexEntriesNew = new HashSet<string>(info.SaveData.CodexEntriesNew);

        AddCodexStartEntries();

        info.MonsterTrophyValues = info.SaveData.MonsterTrophyValues;

        info.SelectorOpacity = info.SaveData.SelectorOpacity;
        info.AttackSelectMode = info.SaveData.AttackMode;
        info.DragSelectMode = info.SaveData.DragMode;
        info.EnemySelectButton_Save = info.SaveData.EnemyButtonMode;
        info.FilterMode = info.SaveData.FilterMode;
        info.RadialMenuMode = info.SaveData.RadialMode;
        info.DeselectOnMoveMode = info.SaveData.DeselectOnMoveMode;

        // A stored Reset value counts as unset and is replaced with a concrete mode.
        if (info.DeselectOnMoveMode == DeselectOnMoveEnum.Reset)
        {
            info.DeselectOnMoveMode = DeselectOnMoveEnum.KeepSelected;
            InfoCarrier.GetInfoCarrier().DeselectOnMoveMode = DeselectOnMoveEnum.Deselect;
        }
    }

    /// <summary>
    /// The codex's contents and quests pages and its credits, open from the start of a run.
    /// </summary>
    public static void AddCodexStartEntries()
    {
        // Entries are queued as events rather than written into the codex sets directly.
        EventManager.AddEvent(new CodexAddEntryEvent("0|codexContentsPage"));
        EventManager.AddEvent(new CodexAddEntryEvent("0|codexQuestsPage"));
        EventManager.AddEvent(new CodexAddCreditEntryEvent("CodexCredits_QCF01"));
        EventManager.AddEvent(new CodexAddCreditEntryEvent("CodexCredits_QCF02"));
        EventManager.AddEvent(new CodexAddCreditEntryEvent("CodexCredits_QCF03"));
        EventManager.AddEvent(new CodexAddCreditEntryEvent("CodexCredits_QCF04"));
        EventManager.AddEvent(new CodexAddCreditEntryEvent("CodexCredits_QCF05"));
        EventManager.AddEvent(new CodexAddCreditEntryEvent("CodexCredits_Thank01"));
    }

    public virtual void ProcessGameEvent(CancelDailyPrepEvent _event)
    {
        // Undoes the session values that StartDailyEvent filled from the save; the input modes it
        // copied are left as they are.
        InfoCarrier info = InfoCarrier.GetInfoCarrier();

        info.EncouragementValues = null;
        info.CodexEntries = null;
        info.CodexEntriesNew = null;
        info.MonsterTrophyValues = null;
    }
}
