using System;
using System.Collections.Generic;

/// <summary>
/// A quest that completes once its buildings stand in the kingdom (any one of them when
/// anyOneBuilding is set).
/// </summary>
public class BuildingQuestBase : QuestBase
{
    public List<Type> buildings;
    public bool anyOneBuilding;

    public BuildingQuestBase()
        : base()
    {
        buildings = new List<Type>();
        anyOneBuilding = false;
        questHandlerType = typeof(BuildingQuestHandler);
    }

    public bool BuildingsBuilt()
    {
        if (buildings.Count == 0)
            return false;

        int built = 0;
        foreach (Type building in buildings)
        {
            if (KingdomManager.kingdom.GetBuilding(building) != null)
                built++;
        }
        return anyOneBuilding ? built > 0 : built == buildings.Count;
    }
}
