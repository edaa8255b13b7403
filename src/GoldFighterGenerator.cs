/// <summary>
/// The gold fighter's arena (12 x 12): open edge to edge, with a prize in each corner and the start
/// in the middle.
/// </summary>
public class GoldFighterGenerator : OpenBoardGenerator
{
    public GoldFighterGenerator()
        : base(12, 12, 6, 6)
    {
    }
}
