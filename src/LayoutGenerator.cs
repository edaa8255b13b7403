/// <summary>
/// A level drawn from rows of characters, top row first (see CarvedGeneratorBase.LayOut); the grid
/// is as wide as a row and as tall as the rows.
/// </summary>
public class LayoutGenerator : CarvedGeneratorBase
{
    protected string[] rows;

    public LayoutGenerator(string[] _layout)
    {
        rows = _layout;
        xBlocks = _layout[0].Length;
        yBlocks = _layout.Length;
    }

    public override GridPos Generate(GridLevel _gridLevel)
    {
        base.Generate(_gridLevel);
        return LayOut(rows);
    }
}
