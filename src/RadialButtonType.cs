/// <summary>
/// What a radial menu button does when picked.
/// </summary>
public enum RadialButtonType
{
	Talk,
	Attack,
	ItemOnEnemy,
	ItemOnPlayer,
	ItemOnWall,
	ItemOnShop
}
