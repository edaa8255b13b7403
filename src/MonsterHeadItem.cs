using UnityEngine;

/// <summary>
/// A boss's head, taken as a trophy and sold in the kingdom. Its value follows the kingdom's
/// trophy prices (InfoCarrier.MonsterTrophyValues); a head type never sold before is worth the
/// starting price of 300.
/// </summary>
public class MonsterHeadItem : InventoryItem
{
    public const int DefaultTrophyValue = 300;

    public MonsterHeadItem(int _conversionValue, int _value, string _name, string _texture, InventoryItemType _itemType)
        : base(_conversionValue, _value, _name, _texture, _itemType)
    {
        itemType |= InventoryItemType.MonsterHead | InventoryItemType.Trophy | InventoryItemType.MonsterTrophy;
    }

    public int CalcValue()
    {
        InfoCarrier infoCarrier = InfoCarrier.GetInfoCarrier();
        if (infoCarrier != null && infoCarrier.MonsterTrophyValues != null && infoCarrier.MonsterTrophyValues.ContainsKey(GetType()))
        {
            return infoCarrier.MonsterTrophyValues[GetType()];
        }
        return DefaultTrophyValue;
    }

    public override void AddedToInventory(PlayerObject _player)
    {
        base.AddedToInventory(_player);
    }

    public override void RemovedFromInventory(PlayerObject _player)
    {
        base.RemovedFromInventory(_player);
    }

    public override void UseItem()
    {
        base.UseItem();
    }
}
