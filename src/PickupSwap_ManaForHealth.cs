using System.Collections.Generic;

/// <summary>
/// Preparation: every mana pickup of a dungeon level is laid out as a health pickup instead, on the
/// same block.
/// </summary>
public class PickupSwap_ManaForHealth : BuildingSlot
{
    public PickupSwap_ManaForHealth()
        : base()
    {
        listText = TextManager.Text("PickupSwap_ManaForHealth_Name");
        toolTip = TextManager.Text("PickupSwap_ManaForHealth_ToolTip");
        spriteNumber = 3073;
        cost = 50;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
        List<SpawnPickupEventBase> items = _dungeon.ItemList;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].GetType() == typeof(ManaSpawnEvent))
            {
                items[i] = new HealthSpawnEvent(items[i].parentLevel, new GridPos(items[i].gridX, items[i].gridY));
            }
        }
    }
}
