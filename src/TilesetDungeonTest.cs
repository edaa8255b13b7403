/*
 * Defines a test tileset over one texture sheet: an ordered list of floor and wall patterns, one
 * optional floor pattern, and tile numbers for stairs and signposts. Each pattern takes a sprite
 * level, nine flag values and one or more tile numbers from the sheet. The fifth flag is Passable
 * for every floor pattern and Destructible for every wall pattern, while the other eight values
 * vary between patterns.
 */
using UnityEngine;

public class TilesetDungeonTest : Tileset
{
	public TilesetDungeonTest(): base("textures/Tilesets/tiletest2", 8, 8)
	{
		// Plain floor: All in eight places and Passable in the fifth, with tiles 0 to 3 all added
		// to this one pattern.
		TilePattern testPattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(0);
		testPattern.AddTile(1);
		testPattern.AddTile(2);
		testPattern.AddTile(3);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Floor, -1, -1);
		// Same as the plain floor except that the second value is Destructible; it adds only tile
		// 12.
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(12);
		tilePatterns.Add(testPattern);


		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// Base wall: every value but the fifth is All, and it uses tile 4.
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(4);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This wall and the next three each put Clear in a single place (eighth, second, fourth
		// and sixth in turn) and map to tiles 8 to 11.
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Clear, GridFlags.All);
		testPattern.AddTile(8);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.Clear, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(9);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Clear, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(10);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Clear, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(11);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		// This wall and the next three put Clear in two places: second and sixth (16), sixth and
		// eighth (17), fourth and eighth (18), and second and fourth (19).
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.Clear, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Clear, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(16);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Clear, GridFlags.All, GridFlags.Clear, GridFlags.All);
		testPattern.AddTile(17);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Clear, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.Clear, GridFlags.All);
		testPattern.AddTile(18);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.Clear, GridFlags.All, GridFlags.Clear, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(19);
		tilePatterns.Add(testPattern);
		
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);	
		// This wall and the next three mix Destructible and Clear outside the fifth place and map
		// to tiles 24 to 27. Each has one Clear in a corner place (seventh, first, third and ninth
		// in turn), paired with Destructible in two other places.
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Clear, GridFlags.Destructible, GridFlags.All);
		testPattern.AddTile(24);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.Clear, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(25);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.Destructible, GridFlags.Clear, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(26);
		tilePatterns.Add(testPattern);
		
		testPattern = new TilePattern(this, SpriteLevel.Wall, -1, -1);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Destructible, GridFlags.Destructible, GridFlags.All, GridFlags.Destructible, GridFlags.Clear);
		testPattern.AddTile(27);
		tilePatterns.Add(testPattern);
		
		
		// This is the only pattern given 25 and 50 instead of -1 and -1, and the only one with
		// SetEffectFlag. It goes into optionalTilePatterns with nine tiles: 5 to 7, 13 to 15 and
		// 21 to 23.
		testPattern = new TilePattern(this, SpriteLevel.Floor, 25, 50);
		testPattern.SetFlagPattern(GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.Passable, GridFlags.All, GridFlags.All, GridFlags.All, GridFlags.All);
		testPattern.AddTile(5);
		testPattern.AddTile(6);
		testPattern.AddTile(7);
		testPattern.AddTile(13);
		testPattern.AddTile(14);
		testPattern.AddTile(15);
		testPattern.AddTile(21);
		testPattern.AddTile(22);
		testPattern.AddTile(23);
		testPattern.SetEffectFlag = true;
		optionalTilePatterns.Add(testPattern);


		// The stairs and signpost graphics are given tile numbers 32, 33 and 34.
		customTileGraphics.Add(CustomTileGraphic.StairsUp, 32);
		customTileGraphics.Add(CustomTileGraphic.StairsDown, 33);
		customTileGraphics.Add(CustomTileGraphic.SignPost, 34);
	}
}
