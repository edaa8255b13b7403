/// <summary>
/// Holds a mutable integer grid coordinate with value-based == and != operators and an (x, y) text
/// form.
/// </summary>
public class GridPos
{
    //	PUBLIC
    public int x;
    public int y;

    public GridPos()
    {
        x = -1;
        y = -1;
    }
    public GridPos(int _x, int _y)
    {
        x = _x;
        y = _y;
    }

    public GridPos( GridPos _pos )
    {
        x = _pos.x;
        y = _pos.y;
    }

    public override string ToString()
    {
        return "(" + x + ", " + y + ")";
    }

    // Operatoren
    public static bool operator == (GridPos _a, GridPos _b)
    {
        // Two nulls are equal, and a null never equals a position; otherwise the coordinates are
        // compared, so separate objects with the same x and y are ==.
        if (ReferenceEquals(_a, null) || ReferenceEquals(_b, null)) return ReferenceEquals(_a, _b);
        if(_a.x == _b.x && _a.y == _b.y)
            return true;

        return false;
    }

    public static bool operator != (GridPos _a, GridPos _b)
    {
        if (ReferenceEquals(_a, null) || ReferenceEquals(_b, null)) return !ReferenceEquals(_a, _b);
        if(_a.x != _b.x || _a.y != _b.y)
            return true;

        return false;
    }
}
