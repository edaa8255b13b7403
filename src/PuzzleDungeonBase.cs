/// <summary>
/// A hand-made puzzle dungeon: the subclass builds the level from its generator and places every
/// enemy, item and the boss itself in FinalisePickups. Nothing is drawn at random: no boss or
/// enemy list, no floor pickups or glyphs, no altars or regions.
/// </summary>
public class PuzzleDungeonBase : DungeonBuilderBase
{
    public PuzzleDungeonBase()
        : base()
    {
        glyphNumber = 0;
    }

    /// <summary>
    /// Leaves the boss and enemy lists empty; subclasses call this, then BuildLevel.
    /// </summary>
    public override void Build(GridManager _gridManager, bool _isRoot)
    {
        gridManager = _gridManager;
    }

    public override void PlaceEnemies(float _placeWeight, float _upperBound)
    {
    }

    public override void PopulatePickups()
    {
        itemList.Clear();
    }

    protected override void PlaceAltars()
    {
    }
}
