/// <summary>
/// On each level-up, applies CorrodedEffect to the player and to every enemy that stands on a
/// revealed cell of any grid level in the grid manager's stack.
/// </summary>
public class CorrosiveGloveHandler : GameEventHandler {
    public CorrosiveGloveHandler() : base(99)
    {
        typeList.Add(typeof(LevelUpEvent));
    }

    public void ProcessGameEvent(LevelUpEvent _event)
    {
        GameManager.player.Effects.AddEffect(typeof(CorrodedEffect));
        foreach(GridLevel gl in GameManager.gridManager.GridStack)
        {
            for (int i = 0; i < gl.xBlocks; i++)
            {
                for (int j = 0; j < gl.yBlocks; j++)
                {
                    EnemyBase e = gl.GetEnemy(i, j);
                    // Every cell in the xBlocks by yBlocks area is checked; hidden or empty cells
                    // are skipped, so unrevealed enemies are left alone.
                    if (gl.IsRevealed(i, j) && e != null)
                    {
                        e.Effects.AddEffect(typeof(CorrodedEffect));
                    }
                }
            }
        }
    }
}
