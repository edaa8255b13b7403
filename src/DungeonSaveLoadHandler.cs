/*
 * Shows and hides the loading panel and runs the save-then-restart sequence for a dungeon run. A
 * restart request deducts gold, writes the save and raises savingNum. Each
 * SaveKingdomCompleteEvent lowers savingNum; once it is zero or below and a saving panel exists,
 * that panel is told to back out. If a restart was requested, the gameplay scene is then reloaded.
 * shouldRestart and savingNum are the state these handlers share, so completions that arrive
 * without a pending restart only release the panel.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

public class DungeonSaveLoadHandler : GameEventHandler
{
	private InfoPanelBase loadingPanel;
	
	private InfoPanelBase savingPanel;
	
	private FileIO fileIO;
	
	public int savingNum;
	
	private bool shouldRestart;
	
	public DungeonSaveLoadHandler() : base(30)
	{
		this.fileIO = new FileIO();
		this.typeList.Add(typeof(SaveRunRestartEvent));
		this.typeList.Add(typeof(SaveKingdomCompleteEvent));
		this.typeList.Add(typeof(UIShowLoadingPanelEvent));
		this.typeList.Add(typeof(UIHideLoadingPanelEvent));
		this.typeList.Add(typeof(UIUploadSaveErrorEvent));
		// The loading panel exists from construction, so the show event only recreates it when the
		// field is null.
		this.loadingPanel = LoadingPanel.CreateNew();
	}
	
	public virtual void ProcessGameEvent(SaveRunRestartEvent _event)
	{
		this.shouldRestart = true;
		if (this.savingPanel == null)
		{
			this.savingPanel = SavingPanel.CreateNew();
		}
		else
		{
			((SavingPanel)this.savingPanel).backout = false;
		}
		List<GameEvent> unprocessedEventsByType = EventManager.GetUnprocessedEventsByType<SaveKingdomEvent>();
		// Saving only happens when at most one SaveKingdomEvent is still queued; otherwise nothing
		// is written here and savingNum is left unchanged.
		if (unprocessedEventsByType.Count <= 1)
		{
			SaveData saveData = InfoCarrier.GetInfoCarrier().SaveData;
			// Bumping orderStamp gives this write a higher stamp than the data it replaces, and
			// the modified copy is stored back on the carrier before it is serialised.
			saveData.orderStamp++;
			
			saveData.KingdomGold -= _event.goldLoss;
			InfoCarrier.GetInfoCarrier().SaveData = saveData;
			this.fileIO.SerializeAndSave(saveData, saveData.profileName, saveData.orderStamp, true);
			// Two completion events, each decrementing by one, bring this back down: 0 becomes 2,
			// then 1, then 0, which releases the panel and triggers the restart.
			savingNum += 2;
		}
	}
	
	public virtual void ProcessGameEvent(SaveKingdomCompleteEvent _event)
	{
		this.savingNum--;
		if (_event.allSaves)
		{
			// An allSaves completion clears the counter outright, so any outstanding saves no
			// longer hold back the panel or the restart.
			this.savingNum = 0;
		}
		if (this.savingPanel != null && this.savingNum <= 0)
		{
			((SavingPanel)this.savingPanel).backout = true;
			if (this.shouldRestart)
			{
				EventManager.AddEvent(new SwitchSceneEvent("GameplayScene"));
				this.shouldRestart = false;
			}
		}
	}
	
	public virtual void ProcessGameEvent(UIShowLoadingPanelEvent _event)
	{
		if (this.loadingPanel == null)
		{
			this.loadingPanel = LoadingPanel.CreateNew();
		}
	}
	
	public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
	{
		InfoCarrier.GetInfoCarrier().IsLoading = false;
		if (this.loadingPanel != null)
		{
			this.loadingPanel.Destroy();
		}
	}
	
	public virtual void ProcessGameEvent(UIUploadSaveErrorEvent _event)
	{
		// An upload failure is reported as a completion event built with true, and the game is
		// then marked offline.
		EventManager.AddEvent(new SaveKingdomCompleteEvent(true));
		InfoCarrier.GetInfoCarrier().Online = false;
	}
}
