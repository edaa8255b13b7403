using System.Collections.Generic;

/// <summary>
/// Preparation: every attack pickup of a dungeon level is laid out as a mana pickup instead, on the
/// same block.
/// </summary>
public class PickupSwap_AttackForMana : BuildingSlot
{
    public PickupSwap_AttackForMana()
        : base()
    {
        listText = TextManager.Text("PickupSwap_AttackForMana_Name");
        toolTip = TextManager.Text("PickupSwap_AttackForMana_ToolTip");
        spriteNumber = 3074;
        cost = 50;
    }

    public override void SubdungeonGeneration(DungeonBuilderBase _dungeon)
    {
        List<SpawnPickupEventBase> items = _dungeon.ItemList;
        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].GetType() == typeof(AttackSpawnEvent))
            {
                items[i] = new ManaSpawnEvent(items[i].parentLevel, new GridPos(items[i].gridX, items[i].gridY));
            }
        }
    }
}
