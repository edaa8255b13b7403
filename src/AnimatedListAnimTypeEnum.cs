/// <summary>
/// How an entry of an AnimatedItemList arrives on screen.
/// </summary>
public enum AnimatedListAnimTypeEnum
{
	none,
	enemy,
	gold,
	god,
	item,
	level
}
