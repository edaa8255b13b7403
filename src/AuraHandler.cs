/// <summary>
/// Once a level's pickups are placed, the altars on it give off an aura: a glow under the fog on
/// each altar tile, shown as soon as the tile is scouted.
/// </summary>
public class AuraHandler : GameEventHandler
{
    public AuraHandler() : base(5)
    {
        typeList.Add(typeof(GenerateAurasEvent));
    }

    public virtual void ProcessGameEvent(GenerateAurasEvent _event)
    {
        GridLevel grid = _event.grid;
        if (grid == null)
            return;
        for (int x = 0; x < grid.xBlocks; x++)
        {
            for (int y = 0; y < grid.yBlocks; y++)
            {
                if (!grid.HasPickups(x, y))
                    continue;
                foreach (PickupBase pickup in grid.GetPickupList(x, y))
                {
                    if (pickup is AltarInteraction)
                    {
                        EventManager.AddEvent(new GlowSpawnEvent(grid, new GridPos(x, y), false));
                        break;
                    }
                }
            }
        }
    }
}
