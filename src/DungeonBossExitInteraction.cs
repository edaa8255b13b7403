/// <summary>
/// An exit that appears where a boss fell, so the player can leave without walking back.
/// </summary>
public class DungeonBossExitInteraction : DungeonExitInteraction
{
    public DungeonBossExitInteraction(GridLevel _level)
        : base(_level)
    {
    }
}
