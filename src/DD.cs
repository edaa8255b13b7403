/// <summary>
/// Size of the screen in world units (blocks): 800x600 pixels at 30 pixels a unit.
/// </summary>
public static class DD
{
    public const float lengthOfScreenInTiles = 800f / 30f;
    public const float heightOfScreenInTiles = 20f;
}
