using System;
using System.Collections.Generic;

/// <summary>
/// Switches the kingdom between its states: every building, dungeon and quest marker and the state
/// panels show themselves for the new state, and the return from a run walks on from the task
/// results through the sales to the quest completions.
/// </summary>
public class KingdomStateHandler : GameEventHandler
{
    public KingdomStateHandler()
        : base((int)HandlerType.CommandHandler)
    {
        typeList.Add(typeof(SetStateEvent));
        typeList.Add(typeof(SetAutoAdvanceEvent));
        typeList.Add(typeof(RefreshKingdomPanelsEvent));
        typeList.Add(typeof(UIShowKingdomEvent));
        typeList.Add(typeof(UIShowMapEvent));
        typeList.Add(typeof(UIHideLoadingPanelEvent));
    }

    public static bool BuildingExists(Type _buildingType)
    {
        return KingdomManager.KingdomExists && KingdomManager.kingdom.GetBuilding(_buildingType) != null;
    }

    public virtual void ProcessGameEvent(SetStateEvent _event)
    {
        KingdomObject kingdom = KingdomManager.kingdom;
        KingdomState oldState = kingdom.CurrentState;
        kingdom.CurrentState = _event.newState;

        // Leaving the preparations keeps their cost in step with what is chosen.
        UpdatePreparationCost();

        foreach (BuildingBase building in new List<BuildingBase>(kingdom.Buildings))
            building.SetStateOverlay(_event.newState);
        foreach (DungeonBuildingBase dungeon in new List<DungeonBuildingBase>(kingdom.Dungeons))
            dungeon.SetStateOverlay(_event.newState);
        foreach (QuestBase quest in new List<QuestBase>(KingdomManager.questManager.CurrentQuests))
        {
            if (quest.QuestBuilding != null)
                quest.QuestBuilding.SetStateOverlay(_event.newState);
        }

        KingdomManager.interfaceManager.SetState(_event.newState);

        if (_event.newState == KingdomState.Map && oldState != KingdomState.Map)
            EventManager.AddEvent(new MapEnteredEvent());

        // The return from a run: task results, then the sale of the loot, then the quests; all
        // before the save the return queued after TaskCompletion.
        switch (_event.newState)
        {
            case KingdomState.TaskCompletion:
                EventManager.AddEvent(new SetStateEvent(KingdomState.Selling));
                break;
            case KingdomState.Selling:
                EventManager.AddEvent(new SetStateEvent(KingdomState.QuestCompletion));
                break;
            case KingdomState.QuestCompletion:
                // The quest handlers see this state first and set their quests complete.
                EventManager.AddEvent(new ProcessQuestsEvent());
                break;
        }
    }

    public virtual void ProcessGameEvent(SetAutoAdvanceEvent _event)
    {
        KingdomManager.kingdom.AutoAdvance = _event.autoAdvance;
    }

    public virtual void ProcessGameEvent(RefreshKingdomPanelsEvent _event)
    {
        UpdatePreparationCost();
        KingdomManager.interfaceManager.RefreshBuildingPanels();
    }

    public virtual void ProcessGameEvent(UIShowKingdomEvent _event)
    {
        EventManager.AddEvent(new SetStateEvent(KingdomState.Building));
    }

    public virtual void ProcessGameEvent(UIShowMapEvent _event)
    {
        EventManager.AddEvent(new SetStateEvent(KingdomState.Map));
    }

    public virtual void ProcessGameEvent(UIHideLoadingPanelEvent _event)
    {
        KingdomManager.interfaceManager.RefreshPanels();
    }

    /// <summary>
    /// The sum of the chosen preparations' costs.
    /// </summary>
    public static void UpdatePreparationCost()
    {
        KingdomObject kingdom = KingdomManager.kingdom;
        int cost = 0;
        foreach (BuildingBase building in kingdom.Buildings)
        {
            if (building.CurrentPrep != null)
                cost += building.CurrentPrep.Cost;

            // The witch's potions are switched on one by one.
            foreach (BuildingSlot slot in building.Slots)
            {
                OccupiedSlot occupied = slot as OccupiedSlot;
                if (occupied != null && occupied.Toggle)
                    cost += occupied.Cost;
            }
        }
        kingdom.PreparationCost = cost;
    }
}
