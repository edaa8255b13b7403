/*
 * Decides completion of victory quests from the kingdom's recorded dungeon runs. Entering the
 * quest completion state counts qualifying runs against each required dungeon type. A dungeon
 * victory completes quests that require no dungeon at all.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;

public class VictoryQuestHandler : QuestHandlerBase
{
	protected VictoryQuestBase myQuest;
	
	public VictoryQuestHandler(VictoryQuestBase _parentQuest) : base(_parentQuest)
	{
		typeList.Add(typeof(SetStateEvent));
		typeList.Add(typeof(DungeonVictoryEvent));
		this.myQuest = _parentQuest;
	}
	
	public virtual void ProcessGameEvent(SetStateEvent _event)
	{
		if (_event.newState == KingdomState.QuestCompletion && !this.parentQuest.Complete)
		{
			bool complete = true;
			// Copying the required counts means decrementing them leaves the quest's DungeonList
			// untouched; the quest's own dungeon adds a requirement of one run.
			Dictionary<Type, int> remainingRuns = new Dictionary<Type, int>(this.myQuest.DungeonList);
			if (this.parentQuest.Dungeon != null)
			{
				remainingRuns.Add(this.myQuest.Dungeon, 1);
			}
			List<DungeonRunSaveData> runs = new List<DungeonRunSaveData>();
			foreach (DungeonBuildingBase dungeonBuilding in KingdomManager.kingdom.Dungeons)
			{
				if (remainingRuns.ContainsKey(dungeonBuilding.Dungeon.GetType()))
				{
					runs.AddRange(dungeonBuilding.DungeonRuns);
				}
			}
			foreach (DungeonRunSaveData unattachedRun in KingdomManager.kingdom.UnattachedRuns)
			{
				if (unattachedRun.DungeonType.Type != null && remainingRuns.ContainsKey(unattachedRun.DungeonType.Type))
				{
					runs.Add(unattachedRun);
				}
			}
			List<Type> victoriousClasses = new List<Type>();
			foreach (DungeonRunSaveData run in runs)
			{
				// A run counts only if it was won and escaped, its class is not GoatMan, and its
				// race and class appear in the quest lists; an empty list accepts any.
				if (run.Victory && run.Escape && run.Class.Type != typeof(ClassGoatMan))
				{
					bool raceMatches = true;
					bool classMatches = true;
					if (this.parentQuest.raceList.Count > 0)
					{
						raceMatches = false;
						if (this.parentQuest.raceList.Contains(run.Race.Type))
						{
							raceMatches = true;
						}
					}
					if (this.parentQuest.classList.Count > 0)
					{
						classMatches = false;
						if (this.parentQuest.classList.Contains(run.Class.Type))
						{
							classMatches = true;
						}
					}
					if (raceMatches && classMatches)
					{
						remainingRuns[run.DungeonType.Type]--;
						if (!victoriousClasses.Contains(run.Class.Type))
						{
							victoriousClasses.Add(run.Class.Type);
						}
					}
				}
			}
			bool anyDungeonDone = false;
			// Counts at or below zero are met: with DungeonList {A: 2}, two qualifying runs in A
			// bring A to 0. With anyOneDungeon set, a single met dungeon is enough.
			foreach (Type dungeonType in remainingRuns.Keys)
			{
				if (remainingRuns[dungeonType] > 0)
				{
					complete = false;
				}
				else
				{
					anyDungeonDone = true;
				}
			}
			if (this.myQuest.anyOneDungeon && anyDungeonDone)
			{
				complete = true;
			}
			// The distinct-class floor overrides the above: two qualifying runs by the same class
			// still fail when minClassCount is 2.
			if (victoriousClasses.Count < this.myQuest.minClassCount)
			{
				complete = false;
			}
			if (complete)
			{
				this.parentQuest.Complete = true;
			}
		}
	}
	
	public virtual void ProcessGameEvent(DungeonVictoryEvent _event)
	{
		Dictionary<Type, int> dungeons = new Dictionary<Type, int>(((VictoryQuestBase) this.parentQuest).DungeonList);
		if (this.parentQuest.Dungeon != null && !this.parentQuest.Complete)
		{
			dungeons.Add(this.parentQuest.Dungeon, 1);
		}
		// Completes only when the quest lists no dungeons and has no own dungeon, so quests with
		// any dungeon requirement are decided in the state handler.
		if (dungeons.Keys.Count == 0 && !this.parentQuest.Complete)
		{
			this.parentQuest.Complete = true;
		}
	}
}
