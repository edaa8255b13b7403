/*
 * Builds one fixed 20 by 20 level by writing a hand-authored flag into every cell of the inherited
 * gridLevel, then returns a fixed start cell. The constructor sets the inherited xBlocks and
 * yBlocks to 20 before Generate runs. Generate first calls the base generator and discards the
 * position it returns. It then calls ResetGrid and makes one SetGridFlags call per cell, from row
 * 19 down to row 0. Every column index passes through flipDungeon, so the layout as typed is
 * stored mirrored left to right, and the returned start cell is mirrored the same way.
 */
using UnityEngine;

/// <summary>
/// Defines a tutorial generator, which teaches players how to play
/// in the Dungeon level geometry.
/// </summary>
public class TutorialDungeonLiveFireGenerator : GeneratorBase 
{
	/// <summary>
	/// Sets the inherited grid size to 20 by 20 to match the layout below, whose rows and columns
	/// each run 0 to 19. flipDungeon assumes the same width because it subtracts from a literal 19.
	/// Changing xBlocks alone would therefore leave flipped columns outside a narrower grid, or
	/// leave extra columns of a wider grid unassigned.
	/// </summary>
	public TutorialDungeonLiveFireGenerator() {
		xBlocks = 20;
		yBlocks = 20;
	}


	/// <summary>
	///  Initializes the fixed tutorial dungeon layout and returns the start position.
	/// </summary>
	public override GridPos Generate(GridLevel _gridLevel) 
	{
		// The base call runs first, so whatever it does with _gridLevel happens before any write
		// below. Its returned position is overwritten a few lines later, so that value never
		// reaches the caller. Every later write goes through the inherited gridLevel field, not
		// the _gridLevel parameter, so the layout lands on whichever grid that field holds at this
		// point.
		GridPos targetPos = base.Generate (_gridLevel);
		
		// Elements are placed in the grid.
		targetPos = new GridPos (flipDungeon(10),9);
		
		// Called once, before any flag is written, so nothing it does can undo the layout. After
		// it, the cells are assigned one by one, twenty rows of twenty columns, starting with row
		// 19.
		gridLevel.ResetGrid ();
// Row 19, the first row written. Source columns 0-3, 11, 14-15 and 18-19 are Destructible and the
// rest are Passable. Each x goes through flipDungeon, so source column 0 lands in stored column
// 19, and the widest open run, source 4-10, lands in stored columns 9-15.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),19),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),19),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),19),GridFlags.Destructible);
// Row 18 is Destructible at source columns 0-1, 11, 13-14 and 19 and Passable elsewhere. Its open
// run at source 2-10 (stored 9-17) sits next to the run in row 19.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),18),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),18),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),18),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),18),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),18),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),18),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),18),GridFlags.Destructible);
// Row 17 is Destructible at source columns 0-1, 8-9 and 18-19 and Passable at 2-7 and 10-17. This
// gives two open runs separated by a two-cell Destructible block.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),17),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),17),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),17),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),17),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),17),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),17),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),17),GridFlags.Destructible);
// Row 16 holds the first Flyable cells, at source columns 15-16 (stored 3-4). Source 9-14 form a
// Destructible band, and columns 0 and 18 are also Destructible. Columns 1-8, 17 and 19 are
// Passable.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),16),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),16),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),16),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),16),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),16),GridFlags.Passable);
// Row 15 is Flyable at source 14-16 (stored 3-5), which widens the Flyable patch from row 16. It
// is Destructible at 0, 3-5 and 10-11, and Passable at 1-2, 6-9, 12-13 and 17-19.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),15),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),15),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),15),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),15),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),15),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),15),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),15),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),15),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),15),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),15),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),15),GridFlags.Passable);
// Row 14 is Flyable at source 15-18 (stored 1-4) and Destructible only at 3, 7 and 8. Every other
// column is Passable, including both edge columns, 0 and 19.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),14),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),14),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),14),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),14),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),14),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),14),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),14),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),14),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),14),GridFlags.Passable);
// Row 13 is Passable in all twenty columns, the only row in this layout with no Destructible cell.
// Because the row is uniform, mirroring through flipDungeon leaves it unchanged.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),13),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),13),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),13),GridFlags.Passable);
// Row 12 is Passable at source 0-6, 8 and 16 and Destructible at 7 and 9-11. It is Flyable at
// 12-15 and 17-18, which are stored as columns 4-7 and 1-2. Source 19 takes the cast value noted
// below.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),12),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),12),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),12),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),12),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),12),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),12),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),12),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),12),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),12),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),12),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),12),GridFlags.Flyable);
// Source column 19 of rows 12, 11 and 10 takes the integer 10 cast to GridFlags instead of a named
// member. Because flipDungeon(19) = 0, these three cells form a vertical stack in stored column 0.
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),12),(GridFlags)10);
// Row 11 is Destructible at source 0-1, 4, 7, 9-12, 15 and 17-18, and Flyable at 13-14 (stored
// 5-6). It is Passable at 2-3, 5-6, 8 and 16, with the cast value at 19.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),11),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),11),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),11),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),11),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),11),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),11),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),11),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),11),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),11),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),11),GridFlags.Destructible);
// Second cast cell, stored at column 0 of row 11, next to the one written for row 12.
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),11),(GridFlags)10);
// From source column 11 onward, row 10 repeats row 11: Destructible 11-12, Flyable 13-14,
// Destructible 15, Passable 16, Destructible 17-18 and the cast value at 19. To the left, 0-1 and
// 7-9 are Destructible and 2-6 and 10 are Passable.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),10),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),10),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),10),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),10),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),10),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),10),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),10),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),10),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),10),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),10),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),10),GridFlags.Destructible);
// Third and last cast cell, completing the stack in stored column 0 over rows 12, 11 and 10.
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),10),(GridFlags)10);
// Row 9 is Destructible at source 0, 8-9, 11-13 and 18-19, with a single Flyable cell at 14
// (stored 5). It is Passable at 1-7, 10 and 15-17. Source column 10 of this row is the start cell
// returned at the end.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),9),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),9),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),9),GridFlags.Destructible);
// This is the cell named by the returned start position: source (10, 9), stored at (9, 9). It is
// Passable, with Destructible neighbours at source columns 9 and 11 in the same row. Source column
// 10 is also Passable in rows 8 and 10 but Destructible in rows 7 and 11.
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),9),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),9),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),9),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),9),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),9),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),9),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),9),GridFlags.Destructible);
// Row 8 is Passable at source 0-5, 10-11 and 15-19, and Flyable at 6-7 and 14, which are stored as
// columns 12-13 and 5. It is Destructible at 8-9 and 12-13.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),8),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),8),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),8),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),8),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),8),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),8),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),8),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),8),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),8),GridFlags.Passable);
// Row 7 is Passable at source 0-4, 12 and 17-19, and Flyable at 5-7 (stored 12-14). It is
// Destructible at 8-11 and 13-16, so source 12 is a one-cell Passable gap between the two
// Destructible runs.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),7),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),7),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),7),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),7),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),7),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),7),GridFlags.Passable);
// Row 6 has a single Flyable cell at source 5 (stored 14). It is Destructible at 0, 6-11, 13 and
// 17, and Passable at 1-4, 12, 14-16 and 18-19.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),6),GridFlags.Flyable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),6),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),6),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),6),GridFlags.Passable);
// Row 5 is Destructible at source 0-1, 5-9, 11 and 17-18, and Passable at 2-4, 10, 12-16 and 19.
// No Flyable cell is written in this row or in any row after it.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),5),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),5),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),5),GridFlags.Passable);
// Row 4 is mostly Destructible: 0-6, 8-11, 14 and 18-19. It is Passable only at 7, 12-13 and
// 15-17. Source column 12 (stored 7) is Passable in every row from 3 to 7 but Destructible in rows
// 2 and 8.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),4),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),4),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),4),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),4),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),4),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),4),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),4),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),4),GridFlags.Destructible);
// Row 3 alternates on the left: source 0-2 Destructible, 3 Passable, 4 Destructible, 5 Passable, 6
// Destructible, 7 Passable, 8-9 Destructible, 10 Passable and 11 Destructible. Columns 12-18 are
// Passable and 19 is Destructible.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),3),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),3),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),3),GridFlags.Destructible);
// Row 2 is Passable at source 0, 2-4 and 13-18 and Destructible at 1, 5-12 and 19. The eight-cell
// Destructible run at 5-12 splits the row into a left and a right open part.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),2),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),2),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),2),GridFlags.Destructible);
// Row 1 matches row 2 at source 0-4 but differs from column 5 on. It is Destructible at 5-10 and
// 12-15, Passable at 11 and 16-17, and Destructible again at 18-19.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),1),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),1),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),1),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),1),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),1),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),1),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),1),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),1),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),1),GridFlags.Destructible);
// Row 0 is the last row written. Source 0-11 repeat row 1 exactly, then 12 is Destructible, 13-14
// Passable and 15-19 Destructible. After this row every cell of the 20 by 20 grid has been
// assigned exactly once.
gridLevel.SetGridFlags(new GridPos(flipDungeon(0),0),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(1),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(2),0),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(3),0),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(4),0),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(5),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(6),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(7),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(8),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(9),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(10),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(11),0),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(12),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(13),0),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(14),0),GridFlags.Passable);
gridLevel.SetGridFlags(new GridPos(flipDungeon(15),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(16),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(17),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(18),0),GridFlags.Destructible);
gridLevel.SetGridFlags(new GridPos(flipDungeon(19),0),GridFlags.Destructible);
		// Returns the position built before the writes, stored (9, 9). The base result is not
		// merged into it in any way, so callers always receive this same cell.
		return targetPos;
	}
	
	/// <summary>
	/// Mirrors a column index across a 20-wide grid: 0 maps to 19, 10 to 9 and 19 to 0. Applying it
	/// twice returns the original input, so a stored column can be turned back into its source
	/// column with the same call. The width is a literal 19, not read from xBlocks, and inputs are
	/// not clamped: 20 gives -1 and -1 gives 20. Being static, it needs no generator instance.
	/// </summary>
	public static int flipDungeon(int _initialPos)
	{
		return 19 - _initialPos;
	}
}
