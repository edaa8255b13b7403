/// <summary>
/// Special tiles a tileset may map to a sheet index (stairs, signposts, altar plinth). The corner
/// variants (BL, BR, TL, TR) are the quarters used when a tile is drawn at double size.
/// </summary>
public enum CustomTileGraphic
{
    StairsUp,
    StairsUpBL,
    StairsUpBR,
    StairsUpTL,
    StairsUpTR,
    StairsDown,
    StairsDownBL,
    StairsDownBR,
    StairsDownTL,
    StairsDownTR,
    SignPost,
    SignPostBL,
    SignPostBR,
    SignPostTL,
    SignPostTR,
    AltarPlinth
}
