/// <summary>
/// The standard layout of an 8 x 8 tile sheet, laid out like TilesetDungeonTest: floor 0-3, wall 4
/// with edge walls 8-11, water 12, decorations 5-7 on a quarter to a half of the floors, and stairs
/// and signpost at 32-34 (their 2x2 quarters at 40-45 and 48-53). Each look is a subclass naming its sheet.
/// </summary>
public class StandardTileset : Tileset
{
    public StandardTileset(string _sheetName) : base(_sheetName, 8, 8)
    {
        // The nine flags read as a 3x3 block in row order with the centre fifth; here only the
        // centre (Passable) constrains, and every neighbour takes All.
        TilePattern pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(0);
        pattern.AddTile(1);
        pattern.AddTile(2);
        pattern.AddTile(3);
        tilePatterns.Add(pattern);

        // Water and pits: only fliers cross them.
        pattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Flyable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(12);
        tilePatterns.Add(pattern);

        // Any Destructible cell gets tile 4 unless an edge pattern added after it also matches.
        pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(4);
        tilePatterns.Add(pattern);

        // Wall faces: open ground below, above, left or right; later patterns win.
        AddWallEdge(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Clear, 11);
        AddWallEdge(GridFlags.All, GridFlags.All, GridFlags.Clear, GridFlags.All, 10);
        AddWallEdge(GridFlags.Clear, GridFlags.All, GridFlags.All, GridFlags.All, 9);
        // Added last, so it beats the others: a wall open both above and below gets 8, and one
        // open above and right gets 9.
        AddWallEdge(GridFlags.All, GridFlags.Clear, GridFlags.All, GridFlags.All, 8);

        // Goes into optionalTilePatterns rather than tilePatterns, and sets SetEffectFlag on the
        // cells it decorates; like plain floor, only a Passable centre matters.
        pattern = new TilePattern(this, SpriteLevel.Floor, 25, 50);
        pattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
        pattern.AddTile(5);
        pattern.AddTile(6);
        pattern.AddTile(7);
        pattern.SetEffectFlag = true;
        optionalTilePatterns.Add(pattern);

        // In each 2x2 set, the top quarters (TL, TR) are numbered 8 higher than the bottom ones
        // (BL, BR), one sheet row in an 8-wide sheet: 44/45 below, 52/53 above.
        customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
        customTileGraphics.Add(CustomTileGraphic.StairsUpBL, 44);
        customTileGraphics.Add(CustomTileGraphic.StairsUpBR, 45);
        customTileGraphics.Add(CustomTileGraphic.StairsUpTL, 52);
        customTileGraphics.Add(CustomTileGraphic.StairsUpTR, 53);
        customTileGraphics.Add(CustomTileGraphic.StairsDown, 33);
        customTileGraphics.Add(CustomTileGraphic.StairsDownBL, 40);
        customTileGraphics.Add(CustomTileGraphic.StairsDownBR, 41);
        customTileGraphics.Add(CustomTileGraphic.StairsDownTL, 48);
        customTileGraphics.Add(CustomTileGraphic.StairsDownTR, 49);
        customTileGraphics.Add(CustomTileGraphic.SignPost, 34);
        customTileGraphics.Add(CustomTileGraphic.SignPostBL, 42);
        customTileGraphics.Add(CustomTileGraphic.SignPostBR, 43);
        customTileGraphics.Add(CustomTileGraphic.SignPostTL, 50);
        customTileGraphics.Add(CustomTileGraphic.SignPostTR, 51);
    }

    void AddWallEdge(GridFlags _top, GridFlags _bottom, GridFlags _left, GridFlags _right, int _tile)
    {
        TilePattern pattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
        // Each side goes into its edge slot of the 3x3 block; corners stay All and the centre
        // Destructible, so a wall matches on a side's flag whatever its corners hold.
        pattern.SetFlagPattern(GridFlags.All, _top, GridFlags.All, _left, GridFlags.Destructible, _right, GridFlags.All, _bottom, GridFlags.All);
        pattern.AddTile(_tile);
        tilePatterns.Add(pattern);
    }
}
