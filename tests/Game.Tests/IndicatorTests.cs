using System.Linq;
using UnityEngine;
using Xunit;

// The markers on scouted tiles (reveal level 1): what lies there is hidden behind a faint marker
// until the tile is revealed.
public class IndicatorTests
{
	// The glyph marker on the level's tile, if any (markers stand at z -2.2, in front of the
	// enemies and pickups).
	static SpriteBase GlyphMarker(GridLevel _grid, int _x, int _y)
	{
		return _grid.GetChildren.OfType<SpriteBase>().FirstOrDefault(_s => _s.SpriteNumber == (int)SpriteNumberBase.GLYPH_SHEET
			&& _s.transform.localPosition == new Vector3(_x, _y, -2.2f));
	}

	// The advanced puzzle's board starts scouted but for its middle rows, with the fireball glyph at
	// 4, 7; it is entered as the live-fire tutorial's end button enters a dungeon.
	[Fact]
	public void AGlyphOnAScoutedTileShowsItsMarkerUntilItIsRevealed()
	{
		DungeonTests.NewRun("RIScout");
		DungeonTests.Enter(new AdvancedPuzzleDungeon03());
		GridLevel grid = GameManager.gridManager.CurrentGrid;
		Assert.Equal(1, grid.terrain[4, 7].RevealLevel);
		Assert.NotNull(GlyphMarker(grid, 4, 7));
		Assert.False(grid.GetPickupList(4, 7).Single().Graphic.Visible);
		// Up the left edge and along row 6 to beside the glyph.
		DungeonTests.Walk(0, 1, 0, 2, 0, 3, 0, 4, 0, 5, 0, 6, 1, 6, 2, 6, 3, 6);
		Assert.True(grid.IsRevealed(4, 7));
		Assert.Null(GlyphMarker(grid, 4, 7));
		Assert.True(grid.GetPickupList(4, 7).Single().Graphic.Visible);
	}
}
