/// <summary>
/// Layer of a grid block sprite. The value is the sprite's local z in the block, and the render
/// layer is 12 minus the value: Floor 10, Effects 11 and Wall 13 are drawn into the grid's render
/// textures; the Reveal fog sits nearest the camera on layer 14, drawn directly.
/// </summary>
public enum SpriteLevel
{
    Reveal = -2,
    Wall = -1,
    Effects = 1,
    Floor = 2
}
