/// <summary>
/// Which mouse button selects an enemy. Reset marks a setting not yet chosen.
/// </summary>
public enum EnemySelectEnum
{
	Reset,
	Normal,
	Inverted
}
