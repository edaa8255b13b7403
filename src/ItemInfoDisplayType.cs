/// <summary>
/// How much an ItemInfoPanel shows: the full description, the shop view with the price, or the short use prompt.
/// </summary>
public enum ItemInfoDisplayType
{
	full,
	shop_full,
	inventory_use
}
