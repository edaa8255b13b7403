using System;
using System.Collections.Generic;

/// <summary>
/// Base constructors run first, so subclass constructors overwrite this default name and
/// description.
/// </summary>
public class BuildingQuestBase : QuestBase
{
	public List<Type> buildings = new List<Type>();
	public bool anyOneBuilding;

	public BuildingQuestBase()
	{
		name = "A Building Quest";
		description = "THIS IS A TEST OF THE TEST DESCRIPTION FUNCTION! HOPE YOU LIKE THE TEXT";
		questHandlerType = typeof(BuildingQuestHandler);
	}

	// True once its buildings stand in the kingdom (any one of them when anyOneBuilding is set).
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
