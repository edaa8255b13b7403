/// <summary>
/// One of the witch's potions, taken into the run (KingdomHandler adds Item to the kingdom's
/// potion bag when it is switched on). CheckToggle brings the switch in line with the bag, which
/// may have changed since, e.g. after a run or a reload.
/// </summary>
public class Witch_Potion : OccupiedSlot
{
    public Witch_Potion(InventoryItem _potion, int _cost)
        : base()
    {
        item = _potion;
        cost = _cost;
    }

    public void CheckToggle()
    {
        toggle = false;
        if (item == null || KingdomManager.kingdom == null || KingdomManager.kingdom.Potions == null)
        {
            return;
        }
        foreach (InventoryItem potion in KingdomManager.kingdom.Potions.PotionList)
        {
            if (potion.GetType() == item.GetType())
            {
                toggle = true;
            }
        }
    }
}
