/// <summary>
/// The move setting the selected-enemy panel checks: the panel closes on a move when the player
/// chose to deselect on move.
/// </summary>
public static class AttackMenuMoveMode
{
	public const DeselectOnMoveEnum Move = DeselectOnMoveEnum.Deselect;
}
