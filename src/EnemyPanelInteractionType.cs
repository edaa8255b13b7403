/// <summary>
/// What the selected-enemy panel's action button does.
/// </summary>
public enum EnemyPanelInteractionType
{
	attack,
	talk,
	item
}
