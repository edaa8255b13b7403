/// <summary>
/// An open board, edge to edge, of _width x _height blocks; the player starts at (_startX, _startY)
/// and the pieces stand where the dungeon puts them.
/// </summary>
public class OpenBoardGenerator : LayoutGenerator
{
    public OpenBoardGenerator(int _width, int _height, int _startX, int _startY)
        : base(BoardLayout(_width, _height, _startX, _startY))
    {
    }

    static string[] BoardLayout(int _width, int _height, int _startX, int _startY)
    {
        string[] rows = new string[_height];
        for (int row = 0; row < _height; row++)
        {
            char[] line = new string('.', _width).ToCharArray();
            if (_height - 1 - row == _startY)
            {
                line[_startX] = 'S';
            }
            rows[row] = new string(line);
        }
        return rows;
    }
}
