/*
 * Saves and loads the kingdom and dungeon runs by reacting to queued game events, and shows or
 * hides the loading, saving, waiting and error panels that go with them. Save requests write the
 * kingdom through FileIO and raise the savingNum counter. Completion events lower it, and when it
 * reaches zero a save held back with saveQueued is issued again. Loading starts from a chosen
 * profile, resolves the "default" profile to local, web or a picker, and finishes when the runs
 * are loaded. Shared progress flags such as IsSaving, IsLoading, Online and SaveRetryPanelOpen
 * live on the InfoCarrier singleton, so other code sees the same state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class SaveLoadHandler : GameEventHandler
{
    /// <summary>
    /// Created in the constructor, so a loading panel is up before any load event arrives; it is
    /// destroyed when loading ends or the profile panel is shown.
    /// </summary>
    private InfoPanelBase loadingPanel;
    /// <summary>
    /// Created on the first save request and then reused, with its backout flag switched off while
    /// saves are pending and on once the counter reaches zero.
    /// </summary>
    private InfoPanelBase savingPanel;
    private InfoPanelBase convertingPanel;

    private FileIO fileIO;
    /// <summary>
    /// Counts outstanding save completions; read and write it through SavingNum so IsSaving stays
    /// in step.
    /// </summary>
    protected int savingNum;
    /// <summary>
    /// Set when a kingdom save is asked for while another is still running; the completion handler
    /// turns it into a fresh SaveKingdomEvent.
    /// </summary>
    private bool saveQueued;

    public SaveLoadHandler() : base(30)
    {
        fileIO = new FileIO();

        // Registers every event type this handler responds to, one per ProcessGameEvent overload
        // below.
        typeList.Add(typeof(SaveKingdomEvent));
        typeList.Add(typeof(SaveKingdomOutOfOrderEvent));
        typeList.Add(typeof(SaveKingdomCompleteEvent));
        typeList.Add(typeof(LoadKingdomStartEvent));
        typeList.Add(typeof(LoadProfileEvent));
        typeList.Add(typeof(LoadAlternateSaveEvent));
        typeList.Add(typeof(RestartWithProfileEvent));
        typeList.Add(typeof(SaveAllDungeonRunsEvent));
        typeList.Add(typeof(SaveDungeonRunEvent));
        typeList.Add(typeof(SaveDungeonRunCompleteEvent));
        typeList.Add(typeof(LoadDungeonRunsEvent));
        typeList.Add(typeof(LoadRunsCompleteEvent));

        typeList.Add(typeof(ManualCompareSavesEvent));

        typeList.Add(typeof(UIShowProfilePanelEvent));
        typeList.Add(typeof(UIShowLoadingPanelEvent));
        typeList.Add(typeof(UIHideLoadingPanelEvent));
        typeList.Add(typeof(UIShowWaitingPanelEvent));
        typeList.Add(typeof(UIHideWaitingPanelEvent));
        typeList.Add(typeof(UIUpdateWaitingPanelEvent));

        typeList.Add(typeof(UIUploadSaveErrorEvent));
        typeList.Add(typeof(UIDiskSaveErrorEvent));
        typeList.Add(typeof(UIDownloadSaveErrorEvent));

        typeList.Add(typeof(SetIgnoreSaveFailEvent));

        loadingPanel = LoadingPanel.CreateNew();
    }

    public int SavingNum
    {
        get { return this.savingNum; }
        // Clamps negative values to zero and mirrors the count into InfoCarrier.IsSaving, so a
        // count of -1 becomes 0 with IsSaving false, and any positive count sets IsSaving true.
        set
        {
            this.savingNum = value;
            if (this.savingNum < 0) this.savingNum = 0;

            if (this.savingNum > 0)
                InfoCarrier.GetInfoCarrier().IsSaving = true;
            else
                InfoCarrier.GetInfoCarrier().IsSaving = false;
        }
    }

    public virtual void ProcessGameEvent(SaveKingdomEvent _event)
    {
        // Reusing an existing panel only needs backout cleared, which keeps it showing while the
        // new save runs.
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }

        // A save runs only when this is the sole unprocessed SaveKingdomEvent; if more are queued,
        // this one does nothing and a later one in the queue does the save. Saving is also skipped
        // during a load.
        List<GameEvent> saveKingdomQueue = EventManager.GetUnprocessedEventsByType<SaveKingdomEvent>();
        if (saveKingdomQueue.Count <= 1 && !InfoCarrier.GetInfoCarrier().IsLoading)
        {
            // While an earlier save is still counted, the request is remembered instead of writing
            // two saves at once.
            if (InfoCarrier.GetInfoCarrier().IsSaving)
            {
                saveQueued = true;
            }
            else
            {
                SaveData sData = KingdomManager.GetKingdomSaveData();
                // Each in-order save gets a stamp one higher than the data it came from, so a
                // kingdom stamped 7 is written as 8.
                sData.orderStamp++;

                InfoCarrier.GetInfoCarrier().SaveData = sData;

                fileIO.SerializeAndSave(sData, sData.profileName, sData.orderStamp, true);
                // Adds two to the counter, so two SaveKingdomCompleteEvent decrements are needed
                // before the save counts as done: 2 goes to 1 on the first and to 0 on the second.
                SavingNum += 2;
            }
        }

        // Queued whether or not a save was actually written.
        EventManager.AddEvent( new SetHintEvent(0));
    }

    public virtual void ProcessGameEvent(SaveKingdomOutOfOrderEvent _event)
    {
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }

        List<GameEvent> saveKingdomQueue = EventManager.GetUnprocessedEventsByType<SaveKingdomOutOfOrderEvent>();
        // Unlike the in-order save, this path does not look at IsSaving, so it never sets
        // saveQueued.
        if (saveKingdomQueue.Count <= 1 && !InfoCarrier.GetInfoCarrier().IsLoading)
        {
            SaveData sData = KingdomManager.GetKingdomSaveData();
            // The stamp comes from the event rather than being incremented, and the upload stamp
            // is set to match it.
            sData.orderStamp = _event.orderStamp;
            sData.orderStampUpload = _event.orderStamp;

            InfoCarrier.GetInfoCarrier().SaveData = sData;

            fileIO.SerializeAndSave(sData, sData.profileName, sData.orderStamp, true);
            // Sets the counter to exactly two rather than adding to it, which discards any count
            // left by other pending saves.
            SavingNum = 2;
        }

        EventManager.AddEvent( new SetHintEvent(0));
    }

    public virtual void ProcessGameEvent(SaveKingdomCompleteEvent _event)
    {
        SavingNum--;

        // allSaves forces the counter to zero at once, for example when an upload error gives up
        // on every pending save.
        if(_event.allSaves)
        {
            SavingNum = 0;
        }

        // Once nothing is pending and no save was held back, accumulated stats are uploaded.
        if (saveQueued == false && savingNum <=0)
        {
            EventManager.AddEvent(new UploadStatAccumulatorEvent());
        }

        // A held-back save is reissued only after the counter reaches zero, and the flag is
        // cleared first so the new request starts the normal path.
        if(saveQueued == true && savingNum <= 0)
        {
            saveQueued = false;
            EventManager.AddEvent( new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().ProfileName, typeof(SaveKingdomCompleteEvent)) );
        }

        if (savingPanel != null && savingNum <= 0)
        {
            ((SavingPanel)savingPanel).backout = true;
        }
    }

    public virtual void ProcessGameEvent(LoadKingdomStartEvent _event)
    {
        // Loads from the save data already held on InfoCarrier, not from the profile name carried
        // by the event.
        KingdomManager.LoadSavedData(InfoCarrier.GetInfoCarrier().SaveData);
    }

    // There can be multiple LockerKill and ReclaimLocker events for the same item type in the history list if it has been recruited/reclaimed multiple times. 
    // Delete any duplicate events so we don't get weird results. 
    private void FlushExcessSaveEvents(SaveData _saveData)
    {
        // Collects the locker kill and reclaim events first, so the history list is not changed
        // while it is being enumerated.
        List<LockerKillEvent> killEvents = new List<LockerKillEvent>();
        List<ReclaimLockerEvent> reclaimEvents = new List<ReclaimLockerEvent>();
        foreach (GameEvent g in _saveData.KingdomBuilderList)
        {
            LockerKillEvent killEvent = g as LockerKillEvent;
            if (killEvent != null)
            {
                killEvents.Add(killEvent);
            }
            ReclaimLockerEvent reclaimEvent = g as ReclaimLockerEvent;
            if (reclaimEvent != null)
            {
                reclaimEvents.Add(reclaimEvent);
            }
        }
        // Each kill is paired with the first remaining reclaim of the same item type; a kill with
        // no such reclaim stays in the history.
        foreach (LockerKillEvent lkEvent in killEvents)
        {
            ReclaimLockerEvent reclaimEvent = null;
            foreach (ReclaimLockerEvent reeEvent in reclaimEvents)
            {
                if (reeEvent.NewItemType.Type == lkEvent.KillItemType.Type)
                {
                    reclaimEvent = reeEvent;
                    break;
                }
            }
            // If they match then we can remove them both from the kingdom history. 
            if (reclaimEvent != null)
            {
                // The reclaim is dropped from the working list too, so it cannot pair with a
                // second kill of the same type.
                reclaimEvents.Remove(reclaimEvent);
                _saveData.KingdomBuilderList.Remove(reclaimEvent);
                _saveData.KingdomBuilderList.Remove(lkEvent);
                reclaimEvent = null;
            }
        }
        // Now loop through the remaining reclaims that don't have equivalent kills and remove them from the list.
        foreach (ReclaimLockerEvent reeEvent in reclaimEvents)
        {
            _saveData.KingdomBuilderList.Remove(reeEvent);
        }
        
        //only add second locker add if the previous occurrence was removed 
        List<int> addLockers = new List<int>();
        // Walks backwards so that RemoveAt does not shift entries not yet visited, and so the
        // latest add for each locker index is the one kept. For adds to locker 3 at positions 2
        // and 9, position 9 is recorded and position 2 is removed.
        for (int j = _saveData.KingdomBuilderList.Count-1; j >=0 ; j--)
        {
            LockerAddEvent addEvent = _saveData.KingdomBuilderList[j] as LockerAddEvent;
            if (addEvent == null)
                continue;
                
            // An add whose item type is null is removed without recording its index, so an earlier
            // add to that locker can still survive.
            if (addLockers.Contains(addEvent.lockerIdex))
            {
                //locker already added, remove this event. this save was already created
                _saveData.kingdomBuilderList.RemoveAt(j);
            }
            else if (addEvent.newItemType.Type == null)
            {
                //this event is a remove lockeritem event, reomve this event. this save was already created
                _saveData.kingdomBuilderList.RemoveAt(j);
            }
            else //add the locker
                addLockers.Add(addEvent.lockerIdex);
        }
    }

    /// <summary>
    /// Call after we get enough bake to start the game. This will be the first save.
    /// Set all the "first time" flags for the player here.
    /// </summary>
    /// <param name="_saveData"></param>
    public void SetupNewKingdom(SaveData _saveData)
    {
        // The tutorial root quest is added and completed at once in the new kingdom's history.
        _saveData.KingdomBuilderList.Add(new QuestAddEvent(typeof(TutorialRootQuest)));
        _saveData.KingdomBuilderList.Add(new QuestCompleteEvent(typeof(TutorialRootQuest)));
        _saveData.tutorialEnabled = true; // redundant, but here in case of future distinction between tutorial/no-quests start of Keep
        // Every new kingdom gets a fresh GUID string as its unique save ID.
        _saveData.UniqueSaveID = Guid.NewGuid().ToString();
    }

    // This is the event thrown when a profile is chosen. It is the first thing that happens.
    public virtual void ProcessGameEvent(LoadProfileEvent _event)
    {
        EventManager.AddEvent(new UIHideWaitingPanelEvent());

        // IsLoading stays true until UIHideLoadingPanelEvent; kingdom saves are ignored until
        // then.
        InfoCarrier.GetInfoCarrier().IsLoading = true;
        EventManager.AddEvent(new UIShowLoadingPanelEvent());
        
        if ( _event.profileName == "default" ) // If we chose the default, see if we need to load the web save or is local data available?
        {
            // With no local "default" save, the name becomes "default_web" when TestOnline is set,
            // or empty so the user is asked to pick.
            if (fileIO.CheckExistence("default") == false)
            {
                if (InfoCarrier.GetInfoCarrier().TestOnline)
                    _event.profileName = "default_web";
                else
                    _event.profileName = string.Empty;
            }
            EventManager.AddEvent(new SaveStatAccumulatorEvent("GoldEarned", string.Empty, 0));
        }
        
        // We might have modified the event's profile name above - take a copy here for testing
        string profileNameForTesting = _event.profileName;
        
        // if the user chose a proper profile, or one that ends in default (default_web) 
        // then proceed to load directly from a local or online repository
        if (_event.profileName.IndexOf("default") == 0)
        {
            EventManager.AddEvent(new LoadKingdomStartEvent(_event.profileName));
        }

        // we didn't find a default amongst our local saves, prompt the user to make a selection
        else if( profileNameForTesting == string.Empty)
        {
            // The loading panel is hidden because nothing is loading until a profile is chosen.
            EventManager.AddEvent(new UILoadProfilePanelEvent());
            EventManager.AddEvent(new UIHideLoadingPanelEvent());
        }
        else
        {
            EventManager.AddEvent(new LoadKingdomStartEvent(profileNameForTesting));
        }

    }

    public virtual void ProcessGameEvent(LoadAlternateSaveEvent _event)
    {
        // Matching the upload stamp to the local stamp marks the chosen save as already uploaded
        // before it is written.
        _event.saveData.orderStampUpload = _event.saveData.orderStamp;
        fileIO.SaveToDisk(_event.profileName, _event.saveData.orderStamp, fileIO.SerializeObject(_event.saveData));

        EventManager.AddEvent(new UIShowLoadingPanelEvent());

        // we need to completely reset the app, ensuring to shut down the connection
        EventManager.AddEvent(new SwitchSceneEvent("StartupScene", true));
    }

    public virtual void ProcessGameEvent(RestartWithProfileEvent _event)
    {
        InfoCarrier.GetInfoCarrier().ProfileName = _event.profileName;
        InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
        InfoCarrier.GetInfoCarrier().ForceQuestRefresh = true;

        // Clears the cached save and run data so the restarted scene loads the profile again
        // instead of reusing this session's data.
        InfoCarrier.GetInfoCarrier().SaveData = null;
        InfoCarrier.GetInfoCarrier().SaveDataString = string.Empty;
        InfoCarrier.GetInfoCarrier().RunDataString = string.Empty;

        InfoCarrier.GetInfoCarrier().LootData = new LootData();
        InfoCarrier.GetInfoCarrier().MonsterTrophyValues = null;
        InfoCarrier.GetInfoCarrier().EncouragementValues = null;
        InfoCarrier.GetInfoCarrier().CodexEntries = null;
        InfoCarrier.GetInfoCarrier().CodexEntriesNew = null;

        InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Clear();
        // All three advisor task slots get the same placeholder goblin kill task.
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[0] = new KillMonsterTask(-1,0, new TypeWrapper(typeof(Goblin)));
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[1] = new KillMonsterTask(-1,0, new TypeWrapper(typeof(Goblin)));
        InfoCarrier.GetInfoCarrier().ActiveAdvisorTasks[2] = new KillMonsterTask(-1,0, new TypeWrapper(typeof(Goblin)));
        InfoCarrier.GetInfoCarrier().AttackSelectMode = SelectModeEnum.Reset;
        InfoCarrier.GetInfoCarrier().EnemySelectButton = EnemySelectEnum.Reset;
        InfoCarrier.GetInfoCarrier().DragSelectMode = DragModeEnum.Reset;
        InfoCarrier.GetInfoCarrier().FilterMode = FilterModeEnum.Reset;
        InfoCarrier.GetInfoCarrier().RadialMenuMode = RadialModeEnum.Reset;

        // Reloads the startup scene directly rather than through a SwitchSceneEvent.
        Application.LoadLevel("StartupScene");
    }

    public virtual void ProcessGameEvent(SaveAllDungeonRunsEvent _event)
    {
        if (savingPanel == null)
        {
            savingPanel = SavingPanel.CreateNew();
        }
        else
        {
            ((SavingPanel)savingPanel).backout = false;
        }

        List<GameEvent> uploadRunQueue = EventManager.GetUnprocessedEventsByType<SaveAllDungeonRunsEvent>();
        // Runs only as the sole pending request and only when runs are waiting; only the first
        // queued run is sent, and the counter goes up by one for it.
        if (uploadRunQueue.Count <= 1 && InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count > 0)
        {
            EventManager.AddEvent(new SaveDungeonRunEvent(_event.profileName, InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue[0]));
            // The waiting panel message shows how many runs are still queued.
            EventManager.AddEvent(new UIUpdateWaitingPanelEvent(string.Format(TextManager.getTextManager().GetText("System_Converting_Progress"), InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count)));
            SavingNum++;
        }
    }

    public virtual void ProcessGameEvent(SaveDungeonRunEvent _event)
    {
        fileIO.SaveDungeonRun(_event.profileName, _event.dungeonRunData);
    }

    public virtual void ProcessGameEvent(SaveDungeonRunCompleteEvent _event)
    {
        List<DungeonRunSaveData> uploadQueue = InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue;
        // Removes just the first queued run with the finished GUID; if none matches, the queue is
        // left as it is.
        for (int i = 0; i < uploadQueue.Count; i++)
        {
            if (uploadQueue[i].RunGuid == _event.runGuid)
            {
                InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.RemoveAt(i);
                break;
            }
        }

        SavingNum--;
        
        // An empty queue ends the run uploads; the SaveKingdomCompleteEvent that follows lowers
        // the counter once more, and the setter keeps it from dropping below zero.
        if (InfoCarrier.GetInfoCarrier().DungeonRunUploadQueue.Count == 0)
        {            
            EventManager.AddEvent(new UIHideWaitingPanelEvent());
            EventManager.AddEvent(new SaveKingdomCompleteEvent());
        }
    }

    public virtual void ProcessGameEvent(LoadDungeonRunsEvent _event)
    {
        fileIO.LoadDungeonRuns(_event.profileName);
    }

    public virtual void ProcessGameEvent(LoadRunsCompleteEvent _event)
    {
        // Coming back from a dungeon takes priority over a load in progress; the flag is cleared
        // so the rewards are handled only once.
        if (InfoCarrier.GetInfoCarrier().ReturnedFromDungeon)
        {
            InfoCarrier.GetInfoCarrier().ReturnedFromDungeon = false;
            if (!InfoCarrier.GetInfoCarrier().IsPuzzleDungeon)
            {
                InfoCarrier data = InfoCarrier.GetInfoCarrier();
                // A normal dungeon queues its run for upload, attaches it to the kingdom and
                // refreshes quests.
                EventManager.AddEvent(new DungeonRunQueueUploadEvent(InfoCarrier.GetInfoCarrier().DungeonRunData));
                EventManager.AddEvent(new DungeonRunAttachEvent(InfoCarrier.GetInfoCarrier().DungeonRunData));
                EventManager.AddEvent(new QuestUpdateEvent());
            }
            else
            {
                // A puzzle is marked complete and rewarded on the map handler only when the score
                // data records survival; the completed-puzzle panel shows either way.
                if (InfoCarrier.GetInfoCarrier().ScoreData.survival)
                {
                    MapHandler mHandle = (MapHandler) EventManager.GetHandlerByType(typeof (MapHandler));
                    mHandle.givePuzzleReward = true;
                    EventManager.AddEventAtEndOfQueue(new SetPuzzleCompletionEvent(InfoCarrier.GetInfoCarrier().PrevDungeon));
                }
                EventManager.AddEventAtEndOfQueue(new UIShowCompletedPuzzleEvent(InfoCarrier.GetInfoCarrier().PrevDungeon));

            }
            EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.TaskCompletion));
            // Placed at the end of the queue so the kingdom is saved after the state change and
            // the reward events above.
            EventManager.AddEventAtEndOfQueue(new SaveKingdomEvent(InfoCarrier.GetInfoCarrier().SaveData.profileName,_event.GetType()));
        }
        else if (InfoCarrier.GetInfoCarrier().IsLoading)
        {

            // A fresh load ends in the building state.
            EventManager.AddEventAtEndOfQueue(new SetStateEvent(KingdomState.Building));

        }
        else if (loadingPanel != null)
        {
            EventManager.AddEvent(new SetStateEvent(KingdomManager.kingdom.CurrentState));
        }

        // Runs on every path, so loading always ends here and IsLoading is cleared.
        EventManager.AddEvent(new UIHideLoadingPanelEvent());
        EventManager.AddEvent(new ResetRandomQuestEvent()); //To reset the Random Quest
    }

    //remove the profile panel if we are taking control from title screen button
    public virtual void ProcessGameEvent(UIShowProfilePanelEvent _event)
    {
        if (loadingPanel != null)
        {
            loadingPanel.Destroy();
        }
    }

    // If the loading panel is not loaded, load it.
    public virtual void ProcessGameEvent(UIShowLoadingPanelEvent _event)
    {
        if (loadingPanel == null)
        {
            loadingPanel = LoadingPanel.CreateNew();
        }
    }

    public virtual void ProcessGameEvent(UIShowWaitingPanelEvent _event)
    {
        if (convertingPanel == null)
        {
            convertingPanel = ConvertInfoPanel.CreateNew(TextManager.getTextManager().GetText("System_Wait"));
        }
    }

    public virtual void ProcessGameEvent(UIHideWaitingPanelEvent _event)
    {
        if (convertingPanel != null)
        {
            convertingPanel.Destroy();
        }
    }

    public virtual void ProcessGameEvent(UIUpdateWaitingPanelEvent _event)
    {
        if (convertingPanel != null)
        {
            ((ConvertInfoPanel)convertingPanel).Message = _event.message;
        }
    }

    public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
    {
        // Clearing IsLoading lets kingdom save requests run again.
        InfoCarrier.GetInfoCarrier().IsLoading = false;

        // Both the kingdom and main map layer sets are refreshed once loading finishes.
        EventManager.AddEvent(new LayerSetUpdateEvent(KingdomManager.interfaceManager.KingdomPanel.LayerSet));
        EventManager.AddEvent(new LayerSetUpdateEvent(KingdomManager.interfaceManager.MainMapPanel.LayerSet));
        if (loadingPanel != null)
        {
            loadingPanel.Destroy();
        }
    }

    public virtual void ProcessGameEvent(SetIgnoreSaveFailEvent _event)
    {
        InfoCarrier.GetInfoCarrier().IgnoreSaveFail = _event.ignore;
        // Closing the retry state allows a later disk error to open a new retry panel.
        InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = false;
    }

    public virtual void ProcessGameEvent(ManualCompareSavesEvent _event)
    {
        KingdomInterfaceHandler interfaceHandler = EventManager.GetHandlerByType<KingdomInterfaceHandler>();
        if (interfaceHandler != null)
        {
            // While the interface is animating, the event is handed to its queue and the compare
            // panel is not built now.
            if (interfaceHandler.WaitOnAnim)
            {
                interfaceHandler.queuedUIEvents.Enqueue(_event);
                return;
            }
        }
        CompareSavesPanel.CreateNew(_event.localData, _event.webData);
    }

    public virtual void ProcessGameEvent(UIUploadSaveErrorEvent _event)
    {
        // Passing true makes the completion handler zero the counter, giving up on every pending
        // save.
        EventManager.AddEvent(new SaveKingdomCompleteEvent(true));
        if (InfoCarrier.GetInfoCarrier().Online)
        {
            List<Type> error = new List<Type>();
            List<object[]> objParams = new List<object[]>();
            // Each retry event type is paired by index with its constructor arguments in
            // objParams.
            error.Add(typeof(SaveKingdomEvent));
            objParams.Add(new object[] { _event.profileName, typeof(FileIO) });

            error.Add(typeof(SaveAllDungeonRunsEvent));
            objParams.Add(new object[] { _event.profileName });

            SlideErrorPanel.CreateNew(TextManager.getTextManager().GetText("System_SaveError_Slide_m"), error, objParams);
        }
        // Marked offline after the panel is shown, so only the first upload error while online
        // shows it.
        InfoCarrier.GetInfoCarrier().Online = false;
        if (KingdomManager.interfaceManager != null)
        {
            KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
        }
    }

    public virtual void ProcessGameEvent(UIDiskSaveErrorEvent _event)
    {
        KingdomInterfaceHandler interfaceHandler = EventManager.GetHandlerByType<KingdomInterfaceHandler>();
        if (interfaceHandler != null)
        {
            if (interfaceHandler.WaitOnAnim)
            {
                interfaceHandler.queuedUIEvents.Enqueue(_event);
                return;
            }
        }

		// working around a repeatable loop bug - if the profile is a default profile, we *cannot* save to disk - 
		// writes will just fail over and over
		if( InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen == false && _event.profileName != "default")
        {
            List<ButtonBase> actionButtons = new List<ButtonBase>();

            SpriteBase error = SpriteLoader.GetSpriteLoader().CreateSprite("textures/Error", 64, 64, 2.133333333333F, 2.133333333333F);
            error.Visible = false;

            PaperTextButton retryButt = PaperTextButton.CreateNew(3.0F, 1.0F, TextManager.getTextManager().GetText("System_Button_Retry"), 0);
            // On release the button fires, in order, a completion to release the failed save's
            // count, a new kingdom save and a run upload.
            retryButt.AddEvent(InputEventType.MouseRelease, typeof(SaveKingdomCompleteEvent), new object[0]);
            retryButt.AddEvent(InputEventType.MouseRelease, typeof(SaveKingdomEvent), new object[] { _event.profileName, typeof(FileIO) });
            retryButt.AddEvent(InputEventType.MouseRelease, typeof(SaveAllDungeonRunsEvent), new object[] { _event.profileName });

            actionButtons.Add(retryButt);

            string errorMsg = "There was an error writing to the disk.\n Hit retry to attempt to save again.";

            ChoicePanel cPanel = ChoicePanel.CreateNew(errorMsg, actionButtons, error, ImageAlign.left, true);
            InfoCarrier.GetInfoCarrier().SaveRetryPanelOpen = true;
        }
    }

    public virtual void ProcessGameEvent(UIDownloadSaveErrorEvent _event)
    {
        if (InfoCarrier.GetInfoCarrier().Online)
        {
            // runsError picks the retry action: reload the runs, or restart with the current
            // profile for a kingdom download failure.
            if (_event.runsError)
            {
                SlideErrorPanel.CreateNew(TextManager.getTextManager().GetText("System_LoadRunsError_Slide_m"), typeof(LoadDungeonRunsEvent), new object[] { InfoCarrier.GetInfoCarrier().ProfileName });
            }
            else
            {
                SlideErrorPanel.CreateNew(TextManager.getTextManager().GetText("System_LoadKingdomError_Slide_m"), typeof(RestartWithProfileEvent), new object[] { InfoCarrier.GetInfoCarrier().ProfileName });
            }
        }
        // Going offline and refreshing the connection status happen even when no error panel was
        // shown.
        InfoCarrier.GetInfoCarrier().Online = false;
        if (KingdomManager.interfaceManager != null)
        {
            KingdomManager.interfaceManager.ConnStatusPanel.RefreshPanel();
        }
    }
}
