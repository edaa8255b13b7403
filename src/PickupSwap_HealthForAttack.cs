using System.Collections.Generic;

/// <summary>
/// Preparation: every health pickup of a dungeon level is laid out as a attack pickup instead, on the
/// same block.
/// </summary>
public class PickupSwap_HealthForAttack : BuildingSlot
{
    public PickupSwap_HealthForAttack()
        : base()
    {
        listText = TextManager.Text("PickupSwap_HealthForAttack_Name");
        toolTip = TextManager.Text("PickupSwap_HealthForAttack_ToolTip");
        spriteNumber = 3072;
        cost = 50;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
        List<SpawnPickupEventBase> items = _dungeon.ItemList;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].GetType() == typeof(HealthSpawnEvent))
            {
                items[i] = new AttackSpawnEvent(items[i].parentLevel, new GridPos(items[i].gridX, items[i].gridY));
            }
        }
    }
}
